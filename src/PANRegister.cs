/*
 * Drives an account-registration window: it validates the ID, password, confirmation and email
 * fields, then either sends a join request to the web service or builds a signup SMS on mobile.
 * OnRegister starts the request and sets webCheck, and Update then polls webJoin's
 * JoinStart/JoinEnd flags each frame until the reply arrives. Update maps the result code to a
 * localized message box. On success, Update passes the lowercased ID and password to PANLogin and
 * closes the window. InfoCheck holds the character and length rules shared by the register buttons
 * and the per-field submit handlers.
 */
using System;
using UnityEngine;

public class PANRegister : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so other scripts can reach the window only after this object has woken.
	/// </summary>
	public static PANRegister Instance;

	public UIInput _scEditID;

	public UIInput _scEditPWD;

	public UIInput _scEditEMAIL;

	public UIInput _scEditPWDConfirm;

	public UILabel ulTitle;

	public UILabel ulId;

	public UILabel ulPwd;

	public UILabel ulPwdConfirm;

	public UILabel ulEmail;

	public UILabel ulbOk;

	public UILabel ulbCancel;

	public UILabel ulEmailInfo;

	public UISprite sprWScreen;

	/// <summary>
	/// Filled only after the ID passes validation, and cleared at the start of every register
	/// attempt, so a failed attempt leaves it empty.
	/// </summary>
	public string szId = string.Empty;

	public string szPwd = string.Empty;

	/// <summary>
	/// Tells Update whether a join request of this window is outstanding; without it Update would
	/// react to join replies started elsewhere.
	/// </summary>
	private bool webCheck;

	private void Awake()
	{
		PANRegister.Instance = this;
	}

	private void Start()
	{
		this.EnableWindow(false);
	}

	/// <summary>
	/// Tab moves focus one step through the cycle ID, password, confirmation, email, then back to
	/// ID. The else-if chain makes sure a single press advances only once.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Tab))
		{
			if (this._scEditID.selected)
			{
				this._scEditPWD.selected = true;
			}
			else if (this._scEditPWD.selected)
			{
				this._scEditPWDConfirm.selected = true;
			}
			else if (this._scEditPWDConfirm.selected)
			{
				this._scEditEMAIL.selected = true;
			}
			else if (this._scEditEMAIL.selected)
			{
				this._scEditID.selected = true;
			}
		}
		if (!this.webCheck)
		{
			return;
		}
		// Both flags true means the request has finished; clearing them at once makes each reply
		// handled exactly once.
		if (webJoin.Instance.JoinStart && webJoin.Instance.JoinEnd)
		{
			webJoin.Instance.JoinStart = false;
			webJoin.Instance.JoinEnd = false;
			if (webJoin.Instance.JoinOK == 1)
			{
				string szMsg = string.Empty;
				// Codes 0, 99 and 100 to 109 each have their own text; any other code falls
				// through the nested switches to the default text.
				switch (webJoin.Instance.JoinResult)
				{
				case 0:
					szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_0);
					break;
				case 99:
					szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_99);
					break;
				default:
					switch (webJoin.Instance.JoinResult)
					{
					case 100:
						szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_100);
						break;
					case 101:
						szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_101);
						break;
					case 102:
						szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_102);
						break;
					case 103:
						szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_103);
						break;
					default:
						switch (webJoin.Instance.JoinResult)
						{
						case 104:
							szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_104);
							break;
						case 105:
							szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_105);
							break;
						case 106:
							szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_106);
							break;
						case 107:
							szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_107);
							break;
						default:
							switch (webJoin.Instance.JoinResult)
							{
							case 108:
								szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_108);
								break;
							case 109:
								szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_109);
								break;
							default:
								szMsg = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_DEFAULT);
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, szMsg);
				// Result 0 is the only success case: login fields are prefilled with the
				// lowercased values and the form is wiped and hidden.
				if (webJoin.Instance.JoinResult == 0)
				{
					PANLogin.Instance.SetID_PWD(this.szId, this.szPwd);
					this.OnClose();
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}
	}

	public void SetUIText()
	{
		this.ulTitle.text = LTEXTUI.get(LTEXTUIIDX.REGISTER_T_TITLE);
		this.ulId.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_ID);
		this.ulPwd.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_PWD);
		this.ulPwdConfirm.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_PWDCONFIRM);
		this.ulEmail.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_EMAIL);
		this.ulbOk.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		this.ulbCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		this.ulEmailInfo.text = LTEXTUI.get(LTEXTUIIDX.REGISTER_T_EMAIL_INFO);
	}

	private void SetBlendWallScreen(float blend)
	{
		this.sprWScreen.color = new Color(1f, 1f, 1f, blend);
	}

	/// <summary>
	/// Showing moves the panel to z -10 and fades the backdrop sprite from alpha 0 to 0.7 through
	/// AniTickMgr. It also refreshes all label texts. Hiding moves the panel to z 10 and clears
	/// webCheck, so a pending reply is ignored after close.
	/// </summary>
	public void EnableWindow(bool onOff)
	{
		if (onOff)
		{
			base.transform.localPosition = new Vector3(0f, 0f, -10f);
			this.SetBlendWallScreen(0f);
			AniTickMgr.Instance.AddAniObject(this.sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(this.sprWScreen.gameObject, this.sprWScreen, 60, 0f, 0.7f);
			AniTickMgr.Instance.EnableActiveMode(this.sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
			this.SetUIText();
		}
		else
		{
			this.webCheck = false;
			base.transform.localPosition = new Vector3(0f, 0f, 10f);
		}
		base.gameObject.SetActive(onOff);
	}

	/// <summary>
	/// Clears both the input value and its displayed label so no typed text, including the
	/// password, survives into the next opening.
	/// </summary>
	private void OnClose()
	{
		this._scEditID.text = string.Empty;
		this._scEditID.label.text = string.Empty;
		this._scEditPWD.text = string.Empty;
		this._scEditPWD.label.text = string.Empty;
		this._scEditEMAIL.text = string.Empty;
		this._scEditEMAIL.label.text = string.Empty;
		this._scEditPWDConfirm.text = string.Empty;
		this._scEditPWDConfirm.label.text = string.Empty;
		this.EnableWindow(false);
	}

	/// <summary>
	/// Checks run in a fixed order and stop at the first failure: all-empty, ID, password,
	/// confirmation, then email. Each failure shows its own message.
	/// </summary>
	private void OnRegister()
	{
		this.szId = string.Empty;
		this.szPwd = string.Empty;
		// Writes the lowercased ID back into the field before validation, so the user sees the
		// form that will be sent.
		this.ConvertIDLower();
		// The combined message appears only when all four fields are empty. With some fields
		// filled, the first failing field check reports instead.
		if (this._scEditID.text.Length == 0 && this._scEditPWD.text.Length == 0 && this._scEditPWDConfirm.text.Length == 0 && this._scEditEMAIL.text.Length == 0)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_NONE));
			return;
		}
		if (!this.InfoCheck(INFOCHECK.ID, this._scEditID.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
		this.szId = this._scEditID.text.ToLower();
		if (!this.InfoCheck(INFOCHECK.PWD, this._scEditPWD.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
		// The password is stored lowercased and the confirmation is compared after lowering too,
		// so "Abc123" and "abc123" count as a match.
		this.szPwd = this._scEditPWD.text.ToLower();
		if (!this.szPwd.Equals(this._scEditPWDConfirm.text.ToLower()))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM));
			return;
		}
		if (!this.InfoCheck(INFOCHECK.EMAIL, this._scEditEMAIL.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL));
			return;
		}
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		// The email is sent exactly as typed, unlike the ID and password.
		webJoin.Instance.Req_Join(this.szId, this.szPwd, this._scEditEMAIL.text);
		this.webCheck = true;
	}

	/// <summary>
	/// Runs the same validation as OnRegister but only on mobile. It hands the credentials to the
	/// login window and sends an SMS built from the server-supplied template. It closes without
	/// waiting for any reply.
	/// </summary>
	private void OnRegisterSMS()
	{
		if (!gPTBuffer.isPlatformMobile())
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_ONLY_SMARTPHONE));
			return;
		}
		this.szId = string.Empty;
		this.szPwd = string.Empty;
		this.ConvertIDLower();
		if (this._scEditID.text.Length == 0 && this._scEditPWD.text.Length == 0 && this._scEditPWDConfirm.text.Length == 0 && this._scEditEMAIL.text.Length == 0)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_NONE));
			return;
		}
		if (!this.InfoCheck(INFOCHECK.ID, this._scEditID.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
		this.szId = this._scEditID.text.ToLower();
		if (!this.InfoCheck(INFOCHECK.PWD, this._scEditPWD.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
		this.szPwd = this._scEditPWD.text.ToLower();
		if (!this.szPwd.Equals(this._scEditPWDConfirm.text.ToLower()))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM));
			return;
		}
		if (!this.InfoCheck(INFOCHECK.EMAIL, this._scEditEMAIL.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL));
			return;
		}
		PANLogin.Instance.SetID_PWD(this.szId, this.szPwd);
		string smsForSignup = gPTBuffer.SMS_for_Signup;
		// The template arrives with HTML-escaped angle brackets, which are restored here before
		// placeholders are expanded.
		smsForSignup = smsForSignup.Replace("&lt;", "<");
		smsForSignup = smsForSignup.Replace("&gt;", ">");
		string smsText = string.Empty;
		// Templates of six characters or fewer are used unchanged. Longer ones have every
		// uppercase U, P and E replaced by ID, password and email, and every angle bracket
		// dropped. For example, "<U> <P>" with ID "abc123" and password "pass99" becomes "abc123
		// pass99". Any other literal U, P or E in the text is replaced as well.
		if (smsForSignup.Length > 6)
		{
			for (int i = 0; i < smsForSignup.Length; i++)
			{
				if (smsForSignup[i] == 'U')
				{
					smsText += this.szId;
				}
				else if (smsForSignup[i] == 'P')
				{
					smsText += this.szPwd;
				}
				else if (smsForSignup[i] == 'E')
				{
					smsText += this._scEditEMAIL.text;
				}
				else if (smsForSignup[i] != '<' && smsForSignup[i] != '>')
				{
					smsText += smsForSignup[i];
				}
			}
		}
		else
		{
			smsText = smsForSignup;
		}
		JavaCallTest.Instance.JavaSMS(smsText);
		this.OnClose();
	}

	/// <summary>
	/// Returns whether szValue passes the rule for eInfoType, checked by ASCII code. Codes 48 to 57
	/// are digits, 65 to 90 are uppercase letters and 97 to 122 are lowercase letters. Enum values
	/// without a case here pass unchecked.
	/// </summary>
	public bool InfoCheck(INFOCHECK eInfoType, string szValue)
	{
		char[] chars = szValue.ToCharArray();
		switch (eInfoType)
		{
		case INFOCHECK.ID:
		case INFOCHECK.PWD:
			// ID and password need at least six characters, all ASCII letters or digits. For
			// example, "abc12" fails on length and "abc_123" fails on the underscore.
			if (chars.Length < 6)
			{
				return false;
			}
			for (int i = 0; i < chars.Length; i++)
			{
				int charCode = chars[i];
				if ((charCode < 97 || charCode > 122) && (charCode < 48 || charCode > 57) && (charCode < 65 || charCode > 90))
				{
					return false;
				}
			}
			break;
		case INFOCHECK.NICKNAME:
			if (chars.Length == 0)
			{
				return false;
			}
			for (int j = 0; j < chars.Length; j++)
			{
				int charCode = chars[j];
				if ((charCode < 97 || charCode > 122) && (charCode < 48 || charCode > 57) && (charCode < 65 || charCode > 90))
				{
					return false;
				}
			}
			break;
		case INFOCHECK.PHONE:
			if (chars.Length == 0)
			{
				return false;
			}
			for (int k = 0; k < chars.Length; k++)
			{
				int charCode = chars[k];
				if (charCode < 48 || charCode > 57)
				{
					return false;
				}
			}
			break;
		case INFOCHECK.CMND:
			// Accepts only 9 to 12 digits.
			if (chars.Length == 0 || chars.Length < 9 || chars.Length > 12)
			{
				return false;
			}
			for (int l = 0; l < chars.Length; l++)
			{
				int charCode = chars[l];
				if (charCode < 48 || charCode > 57)
				{
					return false;
				}
			}
			break;
		case INFOCHECK.EMAIL:
		{
			if (chars.Length == 0)
			{
				return false;
			}
			int atCount = 0;
			int dotCount = 0;
			for (int m = 0; m < chars.Length; m++)
			{
				int charCode = chars[m];
				// Besides letters and digits, email allows '_' (95), '-' (45), '@' (64) and '.'
				// (46).
				if ((charCode < 97 || charCode > 122) && (charCode < 48 || charCode > 57) && charCode != 95 && charCode != 45 && charCode != 64 && charCode != 46 && (charCode < 65 || charCode > 90))
				{
					return false;
				}
				if (charCode == 64)
				{
					atCount++;
				}
				if (charCode == 46)
				{
					dotCount++;
				}
			}
			if (atCount != 1 || dotCount == 0)
			{
				return false;
			}
			break;
		}
		}
		return true;
	}

	private void ConvertIDLower()
	{
		this._scEditID.text = this._scEditID.text.ToLower();
	}

	/// <summary>
	/// The submit handlers run a single field's check and only show a message. They change no state
	/// and do not block the register buttons.
	/// </summary>
	private void OnIDSUBMIT()
	{
		this.ConvertIDLower();
		if (!this.InfoCheck(INFOCHECK.ID, this._scEditID.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
	}

	private void OnPWDSUBMIT()
	{
		if (!this.InfoCheck(INFOCHECK.PWD, this._scEditPWD.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
	}

	private void OnPWDCONFIRMSUBMIT()
	{
		if (!this.InfoCheck(INFOCHECK.PWD, this._scEditPWDConfirm.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
		// Unlike the register path, this comparison is case-sensitive and uses the raw field
		// texts.
		if (!this._scEditPWD.text.Equals(this._scEditPWDConfirm.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM));
			return;
		}
	}

	private void OnEMAILSUBMIT()
	{
		if (!this.InfoCheck(INFOCHECK.EMAIL, this._scEditEMAIL.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL));
			return;
		}
	}
}

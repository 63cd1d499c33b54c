using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The login panel: an ID and a password input and OK. Logging in takes two steps: the web login
/// (WEBURL.REQ_LOGIN) gives a session id, kept in gPTBuffer.szLoginPW, then the info server's
/// login S_INFO_CONNECTREQ (4002) is sent on the game socket with it. The reply is kept in
/// gPTBuffer.INFO_CONNECT and the home scene loads.
/// </summary>
public class PANLogin : MonoBehaviour
{
	public static PANLogin Instance;

	public UIInput uiID;
	public UIInput uiPW;

	// 0: idle, 1: web login sent, 2: web login done, the socket login goes out at the next OnOK.
	// The start-up gate calls OnOK once it is through when a web login finished before it.
	public int _nWebLogin = 0;

	void Awake()
	{
		Instance = this;
	}

	public void SetID_PWD(string szID, string szPwd)
	{
		uiID.text = szID;
		uiPW.text = szPwd;
	}

	void OnJoin()
	{
		PANRegister.Instance.EnableWindow(true);
	}

	public void OnOK()
	{
		if (_nWebLogin == 2)
		{
			_nWebLogin = 0;
			SendConnectReq();
			return;
		}
		if (_nWebLogin == 1)
			return;

		// Registration keeps the ID and the password in lower case (PANRegister).
		string szID = uiID.text.ToLower();
		string szPwd = uiPW.text.ToLower();
		if (szID.Length == 0 || szPwd.Length == 0)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_NONE));
			return;
		}
		if (!gPTBuffer.InfoCheck(INFOCHECK.ID, szID))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
		if (!gPTBuffer.InfoCheck(INFOCHECK.PWD, szPwd))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}

		_nWebLogin = 1;
		PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
		StartCoroutine(OnWebLoginCallback(szID, szPwd));
	}

	/// <summary>
	/// The reply body is "0|session id" when the login is accepted, else "code|message".
	/// </summary>
	IEnumerator OnWebLoginCallback(string szID, string szPwd)
	{
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_LOGIN) + "?userid={0}&userpw={1}&gcode={2}",
		                           WWW.EscapeURL(szID), WWW.EscapeURL(szPwd), gPTBuffer.GetGameCode());

		WWW www = new WWW(url);
		yield return www;

		if (www.error != null)
		{
			Debug.Log(www.error);
			_nWebLogin = 0;
			PANLoading.Instance.EnableWindow(false);
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			yield break;
		}

		string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
		string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
		string[] field = (token.Length > 1 ? token[1] : www.text).Trim().Split('|');

		if (field.Length > 1 && field[0].Equals("0"))
		{
			gPTBuffer.bFacebookLogin = false;
			gPTBuffer.szLoginID = szID;
			gPTBuffer.szRealPW = szPwd;
			gPTBuffer.szLoginPW = field[1];
			_nWebLogin = 2;
			if (ServerSetProcess.bChecked)
				OnOK();
		}
		else
		{
			_nWebLogin = 0;
			PANLoading.Instance.EnableWindow(false);
			PANMsgBox.Instance.MessageBox(string.Empty, field.Length > 1 ? field[1] : LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
		}
	}

	/// <summary>
	/// The Facebook login page of the Android web view ends through JavaCallTest.CallFromJS with the
	/// account it signed in, as "ID|session id"; a shorter message means the page was left. The
	/// socket login then goes out as after the web login, for a Facebook account.
	/// </summary>
	public void FacebookIdConnection(string szMsg)
	{
		string[] field = szMsg.Split('|');
		if (szMsg.Length < 2 || field.Length < 2)
			return;

		gPTBuffer.bFacebookLogin = true;
		gPTBuffer.szLoginID = field[0];
		gPTBuffer.szLoginPW = field[1];
		PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
		SendConnectReq();
	}

	void SendConnectReq()
	{
		S_INFO_CONNECTREQ p = new S_INFO_CONNECTREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.nDEVICETYPE = gPTBuffer.GET_DEVICETYPE_CODE();
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.szVERSION = "S" + gPTBuffer.GetGameCode() + "." + gPTBuffer.thisVer;
		p.szPROVIDEID = gPTBuffer.partnerID;
		p.send();
	}

	/// <summary>
	/// The login scene's replies: 4002 accepted, or refused under the negated id.
	/// </summary>
	void Update()
	{
		int nID;
		ByteBuffer[] bBuffer;
		while (GameSocket.ReadPacket(out nID, out bBuffer))
		{
			if (nID == 4002)
			{
				gPTBuffer.INFO_CONNECT = new R_INFO_CONNECTREQ(bBuffer);
				gPTBuffer.bInfoLogin = true;
				PANLoading.Instance.EnableWindow(false);
				gPTBuffer.SceneMainHome();
			}
			else if (nID == -4002)
			{
				R_INFO_CONNECTREQERR err = new R_INFO_CONNECTREQERR(bBuffer);
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, err.szERRMSG);
			}
		}
	}
}

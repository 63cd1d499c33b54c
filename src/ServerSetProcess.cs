/*
 * Runs the startup server checks as a chain of web requests polled every frame. It goes from
 * server state, to app infos and the SMS signup text, to the version check, to invite messages for
 * SMS, email and Facebook in turn. Each step's Start/End flag pair is cleared when handled and
 * then triggers the next request. A network failure or a nonzero server state shows a message that
 * quits the app. A version other than "Y" offers the app download instead. The static bChecked
 * keeps Start from repeating the chain once it has passed the version check.
 */
using System;
using UnityEngine;

public class ServerSetProcess : MonoBehaviour
{
	public static bool bChecked;

	public static ServerSetProcess Instance = null;

	private void Awake()
	{
		ServerSetProcess.Instance = this;
	}

	private void Start()
	{
		if (!ServerSetProcess.bChecked)
		{
			PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
			webServerSet.Instance.Get_ServerState(QA_ACK.YES);
		}
	}

	private void Update()
	{
		if (webServerSet.Instance.serverSetStart && webServerSet.Instance.serverSetEnd)
		{
			webServerSet.Instance.serverSetStart = false;
			webServerSet.Instance.serverSetEnd = false;
			// A server state of 0 lets startup continue. Any other state shows the server's own
			// message and quits.
			if (webServerSet.Instance.getStateOK == 1)
			{
				if (webServerSet.Instance.serverState == 0)
				{
					webAppInfos.Instance.Get_AppInfosCheck();
					webSMSSignup.Instance.Get_SMSMessage();
				}
				else
				{
					PANLoading.Instance.EnableWindow(false);
					PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
					PANMsgBox.Instance.MessageBox(string.Empty, webServerSet.Instance.serverMsg);
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}
		// The version check follows app infos whatever that request returned.
		if (webAppInfos.Instance.bStart && webAppInfos.Instance.bEnd)
		{
			webAppInfos.Instance.bStart = false;
			webAppInfos.Instance.bEnd = false;
			webVersion.Instance.Get_VersionCheck();
		}
		if (webVersion.Instance.versionStart && webVersion.Instance.versionEnd)
		{
			webVersion.Instance.versionStart = false;
			webVersion.Instance.versionEnd = false;
			if (webVersion.Instance.getVersionOK == 1)
			{
				if (webVersion.Instance.versionConfirm.Equals("Y"))
				{
					// A non-empty Facebook text means the invite messages were already fetched, so
					// loading ends here.
					if (gPTBuffer.FACEBOOKmsg.Length > 0)
					{
						this.OnDoneLoading();
						PANLoading.Instance.EnableWindow(false);
					}
					ServerSetProcess.bChecked = true;
					// A login mode of 2 goes straight to PANLogin.OnOK and skips fetching the
					// invite messages.
					if (PANLogin.Instance._nWebLogin == 2)
					{
						PANLogin.Instance.OnOK();
					}
					else
					{
						webInviteMsg.Instance.Get_InviteMsg(WEB_MSG.SMS);
					}
				}
				else
				{
					PANLoading.Instance.EnableWindow(false);
					PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.T_DIS_VERSION), base.gameObject, "connectAppDownload");
					return;
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}
		if (webInviteMsg.Instance.msgStart && webInviteMsg.Instance.msgEnd)
		{
			webInviteMsg.Instance.msgStart = false;
			webInviteMsg.Instance.msgEnd = false;
			ServerSetProcess.bChecked = true;
			if (webInviteMsg.Instance.getMsgOK == 1)
			{
				if (webInviteMsg.Instance._eMsg == WEB_MSG.SMS)
				{
					gPTBuffer.SMSmsg = webInviteMsg.Instance.szSuccessMsg;
					webInviteMsg.Instance.Get_InviteMsg(WEB_MSG.EMAIL);
				}
				else if (webInviteMsg.Instance._eMsg == WEB_MSG.EMAIL)
				{
					string szSuccessMsg = webInviteMsg.Instance.szSuccessMsg;
					string[] field = szSuccessMsg.Split(new char[]
					{
						'|'
					});
					// "title|body" gives two fields, setting both title and body. Text without '|'
					// sets only the body. With more than two fields neither is changed.
					if (field.Length == 0 || field.Length == 1)
					{
						gPTBuffer.EMAILmsg = szSuccessMsg;
					}
					else if (field.Length == 2)
					{
						gPTBuffer.EMAILtitle = field[0];
						gPTBuffer.EMAILmsg = field[1];
					}
					webInviteMsg.Instance.Get_InviteMsg(WEB_MSG.FACEBOOK);
				}
				else if (webInviteMsg.Instance._eMsg == WEB_MSG.FACEBOOK)
				{
					gPTBuffer.FACEBOOKmsg = webInviteMsg.Instance.szSuccessMsg;
					// Both version flags false means the version step has already been handled, so
					// loading can end here.
					if (!webVersion.Instance.versionStart && !webVersion.Instance.versionEnd)
					{
						PANLoading.Instance.EnableWindow(false);
						this.OnDoneLoading();
						ServerSetProcess.bChecked = true;
					}
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}
	}

	public void SetFailAppInfos()
	{
	}

	/// <summary>
	/// Called by the message box callback by name. It opens the Android link of the app entry whose
	/// game code matches this game, then quits. It quits anyway if no entry matches.
	/// </summary>
	private void connectAppDownload()
	{
		for (int i = 0; i < webAppInfos.appList.Count; i++)
		{
			APP_STATE app = webAppInfos.appList[i];
			if (app.szGameCode.Equals(gPTBuffer.GetGameCode()))
			{
				Application.OpenURL(app.szAndroidUrl);
				Application.Quit();
				return;
			}
		}
		Application.Quit();
	}

	private void OnDoneLoading()
	{
		SoundBGM.Instance.PlayBGM(150000uL);
		SOUND.Instance.play(SOUNDIDX.NS_LOAD_CHECK, 0f, false);
		// After 2 seconds, OnLoadHelloSound is called by its name string, so renaming that method
		// breaks the callback.
		AniTickMgr.Instance.UTIL_TimeCallBack(base.gameObject, "OnLoadHelloSound", 0, 2f);
	}

	private void OnLoadHelloSound(int id)
	{
		SOUND.Instance.play(SOUNDIDX.NS_LOAD_HELLO, 0f, false);
	}
}

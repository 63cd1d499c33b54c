using UnityEngine;

/// <summary>
/// The game-socket work of the SCOption scene. It also holds the push-message registration (4079)
/// that the home scene sends too.
/// </summary>
public class OptionSocketProcess : MonoBehaviour
{
	public static OptionSocketProcess Instance = null;

	void Awake()
	{
		Instance = this;
	}

	public void ResetConnection()
	{
		if (GameSocket.isActive)
			GameSocket.End();
	}

	/// <summary>
	/// The bottom bar's "My info": asks for my page (4016); its reply loads SCMyInfo.
	/// </summary>
	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.SendMyPageReq();
	}

	public void PP_SetPushMessage()
	{
		SendSetPushMessage();
	}

	/// <summary>
	/// Registers this device's push id (gPTBuffer.szPushDeviceId, which the device handed to
	/// JavaCallTest.PushRegistered) for push messages (4079).
	/// </summary>
	public static void SendSetPushMessage()
	{
		S_INFO_SETPUSHMESSAGE p = new S_INFO_SETPUSHMESSAGE();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.nDEVICETYPE = gPTBuffer.GET_DEVICETYPE_CODE();
		p.nSETRECEIVE = 1;
		p.szDEVICEID = gPTBuffer.szPushDeviceId;
		p.send();
	}

	/// <summary>
	/// The 4079 reply ends the wait for the registration; a registration the server did not make,
	/// or a refusal, shows the server's message.
	/// </summary>
	public static void TakeSetPushMessageReply(int nID, ByteBuffer[] bBuffer)
	{
		PANLoading.Instance.EnableWindow(false);
		if (nID == 4079)
		{
			R_INFO_SETPUSHMESSAGE r = new R_INFO_SETPUSHMESSAGE(bBuffer);
			if (r.nISSUCCESS == 0)
				PANMsgBox.Instance.MessageBox(string.Empty, r.szRESULTMSG);
		}
		else
		{
			PANMsgBox.Instance.MessageBox(string.Empty, PKMAKER.get_String(bBuffer));
		}
	}

	/// <summary>
	/// The scene's replies.
	/// </summary>
	void Update()
	{
		int nID;
		ByteBuffer[] bBuffer;
		while (GameSocket.ReadPacket(out nID, out bBuffer))
		{
			if (nID == 4016 || nID == -4016)
			{
				MyInfoSocketProcess.TakeMyPageReply(nID, bBuffer);
			}
			else if (nID == 4079 || nID == -4079)
			{
				TakeSetPushMessageReply(nID, bBuffer);
			}
		}
	}
}

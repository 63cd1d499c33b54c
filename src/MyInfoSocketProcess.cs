using UnityEngine;

/// <summary>
/// The game-socket work of the SCMyInfo scene: the photo state (4020) and the option change on
/// leaving (4018). It also holds the my-page request (4016) that every lobby scene's socket
/// process sends for the bottom bar's "My info" button, and the handling of its reply.
/// </summary>
public class MyInfoSocketProcess : MonoBehaviour
{
	public static MyInfoSocketProcess Instance = null;

	// The scene flag (PANEL_LayerBottom's Active*Scene) to load once the option change is answered.
	uint nNextScene = 0;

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
	/// Asks for my page (4016). The reply is read by the socket process of the scene that asked and
	/// handed to TakeMyPageReply.
	/// </summary>
	public static void SendMyPageReq()
	{
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		S_INFO_MYPAGEREQ p = new S_INFO_MYPAGEREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.send();
	}

	/// <summary>
	/// The 4016 reply is kept in MyInfoInterface.MYINFO, which the my-info screen shows, and SCMyInfo
	/// loads; a refusal (-4016) shows the server's message and stays.
	/// </summary>
	public static void TakeMyPageReply(int nID, ByteBuffer[] bBuffer)
	{
		PANLoading.Instance.EnableWindow(false);
		if (nID == 4016)
		{
			MyInfoInterface.MYINFO = new R_INFO_MYPAGEREQ(bBuffer);
			gPTBuffer.SceneMyInfo();
		}
		else
		{
			PANMsgBox.Instance.MessageBox(string.Empty, PKMAKER.get_String(bBuffer));
		}
	}

	/// <summary>
	/// Asks for the photo's state (4020), after an upload; the reply redraws the photo.
	/// </summary>
	public void PP_PhotoInfoReq()
	{
		S_INFO_PHOTOINFOREQ p = new S_INFO_PHOTOINFOREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.send();
	}

	/// <summary>
	/// Saves the message and invite switches and the status message (4018); once the server has
	/// answered, the scene of the nextScene flag loads.
	/// </summary>
	public void PP_OptionChange(int recMsg, int recInvite, string statusMsg, uint nextScene)
	{
		nNextScene = nextScene;
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		S_INFO_OPTIONCHANGE p = new S_INFO_OPTIONCHANGE();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.nRECMSG = recMsg;
		p.nRECINVITEFRIEND = recInvite;
		p.szSTATUSMSG = statusMsg;
		p.send();
	}

	// The flags are PANEL_LayerBottom's and MyInfoInterface's Active*Scene values.
	void LoadNextScene()
	{
		switch (nNextScene)
		{
		case 0x02:	gPTBuffer.SceneFriends();		break;
		case 0x08:	gPTBuffer.SceneNews();			break;
		case 0x10:	gPTBuffer.SceneOption();		break;
		case 0x20:	gPTBuffer.SceneOtherGames();	break;
		default:	gPTBuffer.SceneMainHome();		break;
		}
	}

	/// <summary>
	/// The scene's replies. The option change's reply holds the options as saved: they are kept in
	/// the page and the login info before the next scene loads. A refusal shows the server's message
	/// and the screen stays.
	/// </summary>
	void Update()
	{
		int nID;
		ByteBuffer[] bBuffer;
		while (GameSocket.ReadPacket(out nID, out bBuffer))
		{
			if (nID == 4018)
			{
				R_INFO_OPTIONCHANGE r = new R_INFO_OPTIONCHANGE(bBuffer);
				MyInfoInterface.MYINFO.stMYOPTION = r.stMYOPTION;
				gPTBuffer.INFO_CONNECT.stMYOPTION = r.stMYOPTION;
				PANLoading.Instance.EnableWindow(false);
				LoadNextScene();
			}
			else if (nID == 4020)
			{
				MyInfoInterface.MYINFO.stMYPHOTO = new R_INFO_PHOTOINFOREQ(bBuffer).stMYPHOTO;
				MyInfoInterface.Instance.UpdatePhoto();
			}
			else if (nID == -4018 || nID == -4020)
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, PKMAKER.get_String(bBuffer));
			}
		}
	}
}

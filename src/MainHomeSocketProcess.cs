using UnityEngine;

/// <summary>
/// The game-socket work of the SCMainHome scene.
/// </summary>
public class MainHomeSocketProcess : MonoBehaviour
{
	public static MainHomeSocketProcess Instance = null;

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
	/// Asks for the Facebook invite reward tiers (4094); the reply goes to
	/// PANEL_Invite.SetBeforeInviteInfo.
	/// </summary>
	public void PP_FBInviteInfo()
	{
		FriendsSocketProcess.SendFBInviteInfo();
	}

	/// <summary>
	/// Tells the server how many Facebook friends were invited in this session (4096).
	/// </summary>
	public void Req_FBInviteCount()
	{
		FriendsSocketProcess.SendFBInviteCount();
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
		OptionSocketProcess.SendSetPushMessage();
	}

	/// <summary>
	/// Asks for the boosters on offer (4071); the reply is kept in MainHomeSelectItem.INFO and shown.
	/// </summary>
	public void PP_PlayItemReq()
	{
		S_INFO_PLAYITEMREQ p = new S_INFO_PLAYITEMREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.send();
	}

	/// <summary>
	/// Takes one gift out of the gift box (4058).
	/// </summary>
	public void PP_GiftBoxRecReq(stINFO_GIFTBOXMSG gift)
	{
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		S_INFO_GIFTBOXRECREQ p = new S_INFO_GIFTBOXRECREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.nHMSGIDX = gift.nHMSGIDX;
		p.nLMSGIDX = gift.nLMSGIDX;
		p.nRECTYPE = 1;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.send();
	}

	/// <summary>
	/// Sends a friend of the ranking a heart (4085), a message with no text.
	/// </summary>
	public void PP_SendHeart(stINFO_RANKINFO friend)
	{
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		S_INFO_SENDMESSAGE2 p = new S_INFO_SENDMESSAGE2();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szTOID = friend.szID;
		p.szTONICK = friend.szNICK;
		p.szMSG = string.Empty;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.send();
	}

	/// <summary>
	/// Asks for the home's figures again (4010: the login reply's profile, level, ranking, gift box
	/// and hearts); the reply replaces them in gPTBuffer.INFO_CONNECT and the home redraws.
	/// </summary>
	public void PP_MainInfoReq()
	{
		S_INFO_MAININFOREQ p = new S_INFO_MAININFOREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.send();
	}

	void TakeMainInfo(R_INFO_MAININFOREQ r)
	{
		R_INFO_CONNECTREQ info = gPTBuffer.INFO_CONNECT;
		info.stMYINFO = r.stMYINFO;
		info.stMYLEVEL = r.stMYLEVEL;
		info.stMYOPTION = r.stMYOPTION;
		info.lRANKLIST = r.lRANKLIST;
		info.lGIFTLIST = r.lGIFTLIST;
		info.stNOTICEINFO = r.stNOTICEINFO;
		MainHomeInterface.Instance.UpdateMyInfo();
		MainHomeRankingInfo.Instance.SetRankingList();
	}

	/// <summary>
	/// The scene's replies, each to the screen that asked. The 4096 reply carries nothing to show;
	/// a refused invite, search or home request shows the server's message. A taken gift or a sent
	/// heart shows the server's answer, then the home's figures are asked for again (4010).
	/// </summary>
	void Update()
	{
		int nID;
		ByteBuffer[] bBuffer;
		while (GameSocket.ReadPacket(out nID, out bBuffer))
		{
			if (nID == 4094)
			{
				PANEL_Invite.Instance.SetBeforeInviteInfo(new R_INFO_FBINVITEINFO(bBuffer).lINVITELIST);
			}
			else if (nID == 4016 || nID == -4016)
			{
				MyInfoSocketProcess.TakeMyPageReply(nID, bBuffer);
			}
			else if (nID == 4079 || nID == -4079)
			{
				OptionSocketProcess.TakeSetPushMessageReply(nID, bBuffer);
			}
			else if (nID == -4094 || nID == -4096)
			{
				PANMsgBox.Instance.MessageBox(string.Empty, PKMAKER.get_String(bBuffer));
			}
			else if (nID == 4071)
			{
				MainHomeSelectItem.INFO = new R_INFO_PLAYITEMREQ(bBuffer);
				MainHomeSelectItem.Instance.UpdateItems();
			}
			else if (nID == 4073)
			{
				gPTBuffer.GameStartInfo = new R_INFO_GAMESTARTREQ(bBuffer);
				gPTBuffer.SceneGame();
			}
			else if (nID == 4058)
			{
				R_INFO_GIFTBOXRECREQ r = new R_INFO_GIFTBOXRECREQ(bBuffer);
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, r.szRESULTMSG);
				if (r.nISSUCCESS == 1)
					PP_MainInfoReq();
			}
			else if (nID == 4085)
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_SENDMESSAGE(bBuffer).szRESULTMSG);
				PP_MainInfoReq();
			}
			else if (nID == 4010)
			{
				TakeMainInfo(new R_INFO_MAININFOREQ(bBuffer));
			}
			else if (nID == -4071 || nID == -4073 || nID == -4058 || nID == -4085 || nID == -4010)
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, PKMAKER.get_String(bBuffer));
			}
		}
	}
}

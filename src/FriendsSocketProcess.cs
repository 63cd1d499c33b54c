using UnityEngine;

/// <summary>
/// The game-socket work of the SCFriends scene.
/// </summary>
public class FriendsSocketProcess : MonoBehaviour
{
	public static FriendsSocketProcess Instance = null;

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
		SendFBInviteInfo();
	}

	public static void SendFBInviteInfo()
	{
		S_INFO_FBINVITEINFO p = new S_INFO_FBINVITEINFO();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.szFACEBOOKIDNO = FB.UserId;
		p.send();
	}

	/// <summary>
	/// Tells the server how many Facebook friends were invited in this session (4096).
	/// </summary>
	public void Req_FBInviteCount()
	{
		SendFBInviteCount();
	}

	public static void SendFBInviteCount()
	{
		S_INFO_FBINVITECOUNT p = new S_INFO_FBINVITECOUNT();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.nINVITECNT = PANEL_Invite.nFBInviteCount;
		p.szFACEBOOKIDNO = FB.UserId;
		p.send();
	}

	/// <summary>
	/// Looks for players by nickname (4234); the reply goes to PANEL_FindFriend.UpdateInfos.
	/// </summary>
	public void PP_FindFriend(string nick)
	{
		S_INFO_FINDFRIEND_R p = new S_INFO_FINDFRIEND_R();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.szSEARCHNICK = nick;
		p.send();
	}

	/// <summary>
	/// The bottom bar's "My info": asks for my page (4016); its reply loads SCMyInfo.
	/// </summary>
	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.SendMyPageReq();
	}

	/// <summary>
	/// The scene's replies, each to the screen that asked. The 4096 reply carries nothing to show;
	/// a refused invite or search request shows the server's message.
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
			else if (nID == 4234)
			{
				PANEL_FindFriend.Instance.UpdateInfos(new R_INFO_FINDFRIEND(bBuffer));
			}
			else if (nID == 4016 || nID == -4016)
			{
				MyInfoSocketProcess.TakeMyPageReply(nID, bBuffer);
			}
			else if (nID == -4094 || nID == -4096 || nID == -4234)
			{
				PANMsgBox.Instance.MessageBox(string.Empty, PKMAKER.get_String(bBuffer));
			}
		}
	}
}

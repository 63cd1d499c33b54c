using System.Linq;
using Xunit;
using static GameHost;

// The lobby family: gPTBuffer's helpers reach the server with their fields in order, and the
// free-money replies are shown in whatever scene reads the socket (here the login form's).
public class LobbyTests
{
	const string MsgBox = "UIRoot/PANEL_MsgBox/Window";

	static void AtLoginForm(GameHost host)
	{
		host.Start();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
	}

	static string[] Received(GameHost host, int count)
	{
		// Locked both while polling and while copying, since the server side appends to the same
		// list.
		host.Until(() => { lock (host.Server.LobbyLog) return host.Server.LobbyLog.Count >= count; }, count + " lobby requests");
		lock (host.Server.LobbyLog)
			return host.Server.LobbyLog.ToArray();
	}

	[Fact]
	public void FreeMoneyShowsTheAmountAndUsesLeftAndRefreshesTheUserInfo()
	{
		using (GameHost host = new GameHost())
		{
			AtLoginForm(host);
			// Logged in first; the log then runs login, free money, and the refresh checked below.
			gPTBuffer.req_Login("demo01", "demo01pw");
			new S_REQ_FREEEMONEY().send();
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREETITLE), Text(MsgBox + "/Label_Title"));
			// The amount 10,000 is shown with '.' as the thousands separator, followed by the 2
			// uses left.
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREELINE1) + " 10.000" + LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREELINE2)
			             + " 2" + LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREELINE3), Text(MsgBox + "/Label_Msg"));
			// The third request is the user-info refresh sent after the reply.
			Assert.Equal("1066 S_USERINFOREFRESH", Received(host, 3)[2]);
		}
	}

	[Fact]
	public void FreeMoneyErrorShowsTheServersMessage()
	{
		using (GameHost host = new GameHost())
		{
			AtLoginForm(host);
			// Without a login the server refuses, and its message goes in the box with an empty
			// title.
			new S_REQ_FREEEMONEY().send();
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal("Please log in to the lobby first.", Text(MsgBox + "/Label_Msg"));
			Assert.Equal(string.Empty, Text(MsgBox + "/Label_Title"));
		}
	}

	[Fact]
	public void EachHelpersPacketReachesTheServerWithItsFieldsInOrder()
	{
		using (GameHost host = new GameHost())
		{
			AtLoginForm(host);
			stMAKEROOM room = new stMAKEROOM();
			room.szName = "Fun";
			room.szPrivateNo = "77";
			room.nMaxUser = 4;
			room.bOpen = true;
			room.nRule1 = 1;
			room.nRule5 = 5;
			room.bIpblock = true;
			// 1234567890 is sent split at 10^8: nHIPANMONEY=12 and nLOPANMONEY=34567890.
			room.nMoney = 1234567890;
			room.nMaxWatcher = 2;
			stMYINFO config = new stMYINFO();
			config.bDisInvite = true;
			config.bDisGameMsg = true;
			// bDisInvite and bDisGameMsg are set and nCharacterNum is 4; they are sent as
			// nINVITE=0, nGAMEMESSAGE=1 and nAVTIDX=4.
			config.nCharacterNum = 4;

			gPTBuffer.req_Login("demo01", "demo01pw");
			gPTBuffer.req_Channel_List(2);
			gPTBuffer.req_Channel_Entry(3);
			gPTBuffer.req_MakeRoom(room);
			gPTBuffer.req_JoinRoom(7, "1234", true);
			gPTBuffer.req_RoomOut();
			gPTBuffer.req_ItemList(1);
			gPTBuffer.req_ChatMsg("hello all");
			gPTBuffer.req_UserInfo("demo02");
			gPTBuffer.req_InviteOpen();
			gPTBuffer.send_Config(config);
			gPTBuffer.SendSync(2);
			gPTBuffer.req_Ping();

			// Expected in exactly the order sent; the login line's nVOICENUM and nAVTIDX come from
			// the running game's language and device code.
			Assert.Equal(new[] {
				"1002 S_CONNECTREQUEST szID=demo01 szPWD=demo01pw nCHANNELNO=11 nINVITESETUP=1 nALLMESSAGE=0 nGAMEMESSAGE=0 nVOICENUM="
					+ (int)gPTBuffer.curLanguage + " nAVTIDX=" + gPTBuffer.GET_DEVICETYPE_CODE() + " szVERSION=S30.1.2.7 szPROVIDEID=syvitia@id",
				"1038 S_LOBBYCHANNELLISTINFO nCHLVL=2",
				"1040 S_CHECKINCHANNEL nCHNO=3",
				"1013 S_GAMEROOMCREATE szNAME=Fun szPWD=77 nMAX=4 nOPEN=1 nRULE1=1 nRULE2=0 nRULE3=0 nRULE4=0 nRULE5=5"
					+ " nMINHMONEY=0 nMINLMONEY=0 nHIPANMONEY=12 nLOPANMONEY=34567890 nVIEWPEOPLE=2 nIPBLOCK=1",
				"1501 S_INTOSESSIONROOM nSESSIONINDEX=7 szPWD=1234 nALZZAINVITE=1",
				"1507 S_OUTTOSESSIONROOM",
				"1054 S_ITEMLISTREQUEST nTYPE=1",
				"1525 S_SESSIONCHATMSG szCHATMSG=hello all",
				"1022 S_LOBBYUSERINFOREQUEST szID=demo02",
				"1509 S_SESSIONINVITEREQUEST",
				"1025 S_INVITESETUP nINVITE=0 nALLMESSAGE=0 nGAMEMESSAGE=1 nVOICENUM=0 nAVTIDX=4",
				"1527 S_GAMESINC nSTEP=2",
				"1006 S_PING",
			}, Received(host, 13));
		}
	}

	[Fact]
	public void JoinAndCreateWhileAJoinIsPendingAreDropped()
	{
		using (GameHost host = new GameHost())
		{
			AtLoginForm(host);
			// The first join leaves a join pending; the second join and the room creation are
			// dropped, and the ping sent after them shows the log holds nothing in between.
			gPTBuffer.req_JoinRoom(7, string.Empty, false);
			gPTBuffer.req_JoinRoom(8, string.Empty, false);
			gPTBuffer.req_MakeRoom(new stMAKEROOM());
			gPTBuffer.req_Ping();

			string[] log = Received(host, 2);
			Assert.Equal("1501 S_INTOSESSIONROOM nSESSIONINDEX=7 szPWD= nALZZAINVITE=0", log[0]);
			Assert.Equal(new[] { "1006 S_PING" }, log.Skip(1).ToArray());
		}
	}
}

// Plain stand-in for the game's web and socket servers, written for this project: the lobby family
// (the 1xxx ids of the PK enum) as gPTBuffer's helpers send it. Each request is read with
// PKMAKER.get_* in its S_ class's send order and logged as "<id> <S_ class> field=value ...", on the
// console and in LobbyLog. The stand-in makes none of the lobby's own replies: an empty frame under the
// request's id acknowledges it (the client counts one frame per request). Only the free-money request
// S_REQ_FREEEMONEY is answered, with R_FREEMONEYSETCOMPLETE or R_FREEMONEYSETERROR under their PK ids.
//
// The lobby requests carry no ID; the lobby knew its user by the connection, which the game's client
// closes after each reply. So the stand-in takes the account of the last accepted lobby login
// (S_CONNECTREQUEST with an account's ID and password) as the user of the requests that follow.
using System;
using System.Collections.Generic;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>Free gold per request, and the requests each account may make.</summary>
		public long FreeMoneyAmount = 10000;
		public int FreeMoneyUses = 3;

		/// <summary>The lobby requests received, oldest first, as logged: "1040 S_CHECKINCHANNEL nCHNO=3".</summary>
		public readonly List<string> LobbyLog = new List<string>();

		/// <summary>The account of the last accepted lobby login; null before one.</summary>
		public Account LobbyUser;

		/// <summary>Free-money requests granted, by account ID.</summary>
		readonly Dictionary<string, int> _freeMoneyUsed = new Dictionary<string, int>();

		void RegisterLobby()
		{
			Handlers[(int)PK.S_CONNECTREQUEST] = OnLobbyLogin;
			Handlers[(int)PK.S_PING] = (c, b) => Logged(c, PK.S_PING, string.Empty);
			Handlers[(int)PK.S_LOBBYCHANNELLISTINFO] = (c, b) => Logged(c, PK.S_LOBBYCHANNELLISTINFO, "nCHLVL=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_CHECKINCHANNEL] = (c, b) => Logged(c, PK.S_CHECKINCHANNEL, "nCHNO=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_GAMEROOMCREATE] = (c, b) => Logged(c, PK.S_GAMEROOMCREATE,
				"szNAME=" + PKMAKER.get_String(b) + " szPWD=" + PKMAKER.get_String(b) + " nMAX=" + PKMAKER.get_Byte(b)
				+ " nOPEN=" + PKMAKER.get_Byte(b) + " nRULE1=" + PKMAKER.get_Byte(b) + " nRULE2=" + PKMAKER.get_Byte(b)
				+ " nRULE3=" + PKMAKER.get_Byte(b) + " nRULE4=" + PKMAKER.get_Byte(b) + " nRULE5=" + PKMAKER.get_Byte(b)
				+ " nMINHMONEY=" + PKMAKER.get_Long(b) + " nMINLMONEY=" + PKMAKER.get_Long(b)
				+ " nHIPANMONEY=" + PKMAKER.get_Long(b) + " nLOPANMONEY=" + PKMAKER.get_Long(b)
				+ " nVIEWPEOPLE=" + PKMAKER.get_Byte(b) + " nIPBLOCK=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_INTOSESSIONROOM] = (c, b) => Logged(c, PK.S_INTOSESSIONROOM,
				"nSESSIONINDEX=" + PKMAKER.get_Long(b) + " szPWD=" + PKMAKER.get_String(b) + " nALZZAINVITE=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_OUTTOSESSIONROOM] = (c, b) => Logged(c, PK.S_OUTTOSESSIONROOM, string.Empty);
			Handlers[(int)PK.S_ITEMLISTREQUEST] = (c, b) => Logged(c, PK.S_ITEMLISTREQUEST, "nTYPE=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_SESSIONCHATMSG] = (c, b) => Logged(c, PK.S_SESSIONCHATMSG, "szCHATMSG=" + PKMAKER.get_String(b));
			Handlers[(int)PK.S_LOBBYUSERINFOREQUEST] = (c, b) => Logged(c, PK.S_LOBBYUSERINFOREQUEST, "szID=" + PKMAKER.get_String(b));
			Handlers[(int)PK.S_SESSIONINVITEREQUEST] = (c, b) => Logged(c, PK.S_SESSIONINVITEREQUEST, string.Empty);
			Handlers[(int)PK.S_INVITESETUP] = (c, b) => Logged(c, PK.S_INVITESETUP,
				"nINVITE=" + PKMAKER.get_Byte(b) + " nALLMESSAGE=" + PKMAKER.get_Byte(b) + " nGAMEMESSAGE=" + PKMAKER.get_Byte(b)
				+ " nVOICENUM=" + PKMAKER.get_Byte(b) + " nAVTIDX=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_GAMESINC] = (c, b) => Logged(c, PK.S_GAMESINC, "nSTEP=" + PKMAKER.get_Byte(b));
			Handlers[(int)PK.S_USERINFOREFRESH] = (c, b) => Logged(c, PK.S_USERINFOREFRESH, string.Empty);
			Handlers[(int)PK.S_REQ_FREEEMONEY] = OnFreeMoney;
		}

		/// <summary>Logs one lobby request; with ack, acknowledges it with an empty frame under its id.</summary>
		void Logged(GameConnection conn, PK id, string fields, bool ack = true)
		{
			string line = (int)id + " " + id + (fields.Length > 0 ? " " + fields : string.Empty);
			lock (LobbyLog)
				LobbyLog.Add(line);
			Console.WriteLine("GameServer: lobby " + line);
			if (ack)
				conn.Send((int)id, new ByteBuffer());
		}

		/// <summary>1002 S_CONNECTREQUEST (gPTBuffer.req_Login): an account's ID and password make it the lobby user.</summary>
		void OnLobbyLogin(GameConnection conn, ByteBuffer[] b)
		{
			string id = PKMAKER.get_String(b);
			string pwd = PKMAKER.get_String(b);
			lock (Lock)
			{
				Account a;
				if (Accounts.TryGetValue(id.ToLower(), out a) && a.Password == pwd)
					LobbyUser = a;
			}
			Logged(conn, PK.S_CONNECTREQUEST, "szID=" + id + " szPWD=" + pwd + " nCHANNELNO=" + PKMAKER.get_Byte(b)
				+ " nINVITESETUP=" + PKMAKER.get_Byte(b) + " nALLMESSAGE=" + PKMAKER.get_Byte(b) + " nGAMEMESSAGE=" + PKMAKER.get_Byte(b)
				+ " nVOICENUM=" + PKMAKER.get_Byte(b) + " nAVTIDX=" + PKMAKER.get_Byte(b)
				+ " szVERSION=" + PKMAKER.get_String(b) + " szPROVIDEID=" + PKMAKER.get_String(b));
		}

		/// <summary>
		/// 1073 S_REQ_FREEEMONEY (no fields): credits FreeMoneyAmount gold to the lobby user and answers
		/// R_FREEMONEYSETCOMPLETE (1051: allowed uses, uses so far, the amount, no URL); without a lobby
		/// login, or with no use left, R_FREEMONEYSETERROR (1053) with a message.
		/// </summary>
		void OnFreeMoney(GameConnection conn, ByteBuffer[] b)
		{
			Logged(conn, PK.S_REQ_FREEEMONEY, string.Empty, false);
			ByteBuffer reply = new ByteBuffer();
			lock (Lock)
			{
				int used;
				_freeMoneyUsed.TryGetValue(LobbyUser == null ? string.Empty : LobbyUser.ID, out used);
				if (LobbyUser == null || used >= FreeMoneyUses)
				{
					PKMAKER.make_String(reply, LobbyUser == null ? "Please log in to the lobby first." : "No free gold is left for you.");
					conn.Send((int)PK.R_FREEMONEYSETERROR, reply);
					return;
				}
				_freeMoneyUsed[LobbyUser.ID] = ++used;
				LobbyUser.GameMoney += FreeMoneyAmount;
				PKMAKER.make_Long(reply, FreeMoneyUses);
				PKMAKER.make_Long(reply, used);
				PKMAKER.make_Long(reply, High(FreeMoneyAmount));
				PKMAKER.make_Long(reply, Low(FreeMoneyAmount));
				PKMAKER.make_String(reply, string.Empty);
			}
			conn.Send((int)PK.R_FREEMONEYSETCOMPLETE, reply);
		}
	}
}

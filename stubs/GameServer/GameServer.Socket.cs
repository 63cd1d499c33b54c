// Plain stand-in for the game's web and socket servers, written for this project: the game socket.
// Requests are read with PKMAKER.get_* in their S_ class's field order; replies are written with
// PKMAKER.make_* in their R_ class's field order, nested records through their own get(ByteBuffer).
// A reply goes back under its request's id, a refusal under the negated id.
//
// The handler table: Handlers[request id] = method, filled in the constructor (GameServer.cs) and
// each part's Register method. Every request sends exactly one frame back (the
// client closes the connection once each request has had its reply); an id with no handler is
// refused with a message. Requests carry szID and szSID: AccountOf finds the account they stand for
// and Authorized refuses the request when there is none.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace GameServerStub
{
	public delegate void SocketHandler(GameConnection conn, ByteBuffer[] body);

	public partial class GameServer
	{
		/// <summary>Request id → handler.</summary>
		public readonly Dictionary<int, SocketHandler> Handlers = new Dictionary<int, SocketHandler>();

		TcpListener _tcp;
		readonly List<GameConnection> _connections = new List<GameConnection>();

		void StartSocket()
		{
			_tcp = new TcpListener(IPAddress.Loopback, SocketPort);
			_tcp.Start();
			SocketPort = ((IPEndPoint)_tcp.LocalEndpoint).Port;
			Task.Run(AcceptLoop);
		}

		void StopSocket()
		{
			try { _tcp.Stop(); } catch (Exception) { }
			GameConnection[] open;
			lock (_connections)
				open = _connections.ToArray();
			foreach (GameConnection c in open)
				c.Close();
		}

		async Task AcceptLoop()
		{
			TcpListener tcp = _tcp;
			while (true)
			{
				TcpClient client;
				try
				{
					client = await tcp.AcceptTcpClientAsync();
				}
				catch (Exception)
				{
					return;     // stopped
				}
				GameConnection conn = new GameConnection(this, client);
				lock (_connections)
					_connections.Add(conn);
				_ = Task.Run(conn.Run);
			}
		}

		internal void Forget(GameConnection conn)
		{
			lock (_connections)
				_connections.Remove(conn);
		}

		internal void Dispatch(GameConnection conn, int id, ByteBuffer[] body)
		{
			SocketHandler handler;
			if (!Handlers.TryGetValue(id, out handler))
			{
				Console.WriteLine("GameServer: socket " + id + " has no handler, refused");
				conn.Refuse(id, "The server stand-in does not answer request " + id + ".");
				return;
			}
			Console.WriteLine("GameServer: socket " + id);
			handler(conn, body);
		}

		/// <summary>The account a request's szID and szSID stand for: the session must be one the web login handed out for that ID. Null if not.</summary>
		public Account AccountOf(string id, string sid)
		{
			lock (Lock)
			{
				string owner;
				Account a;
				if (sid == null || !Sessions.TryGetValue(sid, out owner) || owner != (id ?? string.Empty).ToLower())
					return null;
				return Accounts.TryGetValue(owner, out a) ? a : null;
			}
		}

		const string Expired = "Your login has expired. Please log in again.";

		/// <summary>AccountOf(id, sid); when there is none, refuses request reqId on conn and gives null.</summary>
		Account Authorized(GameConnection conn, int reqId, string id, string sid)
		{
			Account a = AccountOf(id, sid);
			if (a == null)
				conn.Refuse(reqId, Expired);
			return a;
		}

		// ---- Records built from an account ----

		static int High(long value) { return (int)(value / 100000000); }
		static int Low(long value) { return (int)(value % 100000000); }

		public stINFO_MINIPROFILE MiniProfile(Account a)
		{
			stINFO_MINIPROFILE p = new stINFO_MINIPROFILE();
			p.szID = a.ID;
			p.szNICK = a.Nick;
			p.nSEX = a.Sex;
			p.szPHOTO = a.Photo;
			p.nGAMEMONEY_H = High(a.GameMoney);
			p.nGAMEMONEY_L = Low(a.GameMoney);
			p.nCOIN_H = High(a.Coins);
			p.nCOIN_L = Low(a.Coins);
			return p;
		}

		public stINFO_CASUALLEVEL CasualLevel(Account a, bool levelUp)
		{
			int level = LevelOf(a.LevelPoints);
			long start = LevelStart(level);
			long next = LevelStart(level + 1);
			stINFO_CASUALLEVEL l = new stINFO_CASUALLEVEL();
			l.nCURLEVEL = level;
			l.nCURLVSTARTPOINT_H = High(start);
			l.nCURLVSTARTPOINT_L = Low(start);
			l.nCURLVPOINT_H = High(a.LevelPoints);
			l.nCURLVPOINT_L = Low(a.LevelPoints);
			l.nNEXTLVPOINT_H = High(next);
			l.nNEXTLVPOINT_L = Low(next);
			l.nISLEVELUP = levelUp ? 1 : 0;
			return l;
		}

		public stINFO_USEROPTION UserOption(Account a)
		{
			stINFO_USEROPTION o = new stINFO_USEROPTION();
			o.nRECMSG = a.RecMsg;
			o.nRECINVITEFRIEND = a.RecInviteFriend;
			o.szSTATUSMSG = a.StatusMsg;
			o.nAUTOSYNCADDRESS = a.AutoSyncAddress;
			o.nISCONFIRMPHONNUM = a.IsConfirmPhoneNum;
			o.nISINTEGONGAMEID = a.IsIntegOnGameID;
			o.nISSYNCADDRESS = a.IsSyncAddress;
			return o;
		}

		/// <summary>The account and its friends, best score first, ranked from 1. A heart can be sent to a friend unless one was sent within HeartResendSeconds (GameServer.MainHome.cs).</summary>
		public List<stINFO_RANKINFO> Ranking(Account a)
		{
			List<Account> members = new List<Account> { a };
			foreach (string id in a.Friends)
			{
				Account f;
				if (Accounts.TryGetValue(id, out f))
					members.Add(f);
			}
			members.Sort((x, y) => y.BestScore.CompareTo(x.BestScore));

			List<stINFO_RANKINFO> list = new List<stINFO_RANKINFO>();
			for (int i = 0; i < members.Count; i++)
			{
				Account m = members[i];
				stINFO_RANKINFO r = new stINFO_RANKINFO();
				r.nRANK = i + 1;
				r.szID = m.ID;
				r.szNICK = m.Nick;
				r.szPHOTO = m.Photo;
				r.nSEX = m.Sex;
				r.nPOINT_H = High(m.BestScore);
				r.nPOINT_L = Low(m.BestScore);
				r.nREMAININGTIME = m == a ? 0 : HeartWait(a, m);
				r.nISSENDGAMECNT = m == a || r.nREMAININGTIME > 0 ? 0 : 1;
				list.Add(r);
			}
			return list;
		}

		public stINFO_GIFTBOXMSG GiftBoxMsg(Gift g)
		{
			stINFO_GIFTBOXMSG m = new stINFO_GIFTBOXMSG();
			m.nHMSGIDX = 0;
			m.nLMSGIDX = g.Index;
			m.szFROMID = g.FromID;
			m.szFROMNICK = g.FromNick;
			m.nFROMSEX = g.FromSex;
			m.szPHOTO = g.FromPhoto;
			m.szMSG = g.Message;
			m.nRECVALUE = g.Amount;
			return m;
		}

		/// <summary>Hearts, the time to the next heart, the seconds to the weekly ranking reset (Monday 00:00 local) and the unread gifts.</summary>
		public stINFO_NOTICEINFO NoticeInfo(Account a)
		{
			DateTime now = DateTime.Now;
			int days = ((int)DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7;
			DateTime reset = now.Date.AddDays(days == 0 ? 7 : days);

			stINFO_NOTICEINFO n = new stINFO_NOTICEINFO();
			n.nMAXGAMECNT = MaxHearts;
			n.nCHARGETIME = ChargeHearts(a);
			n.nCURGAMECNT = a.Hearts;
			n.nRESETTIME = (int)(reset - now).TotalSeconds;
			n.nNEWMSGCNT = a.Gifts.Count;
			return n;
		}

		// ---- Handlers ----

		/// <summary>4002 S_INFO_CONNECTREQ → R_INFO_CONNECTREQ, or R_INFO_CONNECTREQERR under -4002.</summary>
		void OnConnectReq(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_CONNECTREQ p = new S_INFO_CONNECTREQ();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.nDEVICETYPE = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);
			p.szVERSION = PKMAKER.get_String(body);
			p.szPROVIDEID = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4002, p.szID, p.szSID);
			if (a == null)
				return;

			conn.Send(4002, MainInfo(a));
		}

		/// <summary>The body of R_INFO_CONNECTREQ, which R_INFO_MAININFOREQ (4010) shares.</summary>
		ByteBuffer MainInfo(Account a)
		{
			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				MiniProfile(a).get(b);
				CasualLevel(a, false).get(b);
				UserOption(a).get(b);
				List<stINFO_RANKINFO> ranks = Ranking(a);
				PKMAKER.make_Long(b, ranks.Count);
				foreach (stINFO_RANKINFO r in ranks)
					r.get(b);
				PKMAKER.make_Long(b, a.Gifts.Count);
				foreach (Gift g in a.Gifts)
					GiftBoxMsg(g).get(b);
				NoticeInfo(a).get(b);
			}
			return b;
		}
	}
}

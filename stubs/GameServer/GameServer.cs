// Plain stand-in for the game's web and socket servers, written for this project; not the maker's
// server. It answers on 127.0.0.1 only: the web calls by path (HttpListener) and the game socket
// (TcpListener, GameServer.Socket.cs), from accounts kept in memory.
//
// Demo accounts (seeded by the constructor, printed by Program at start):
//   demo01 / demo01pw  nick "Alice"  250,000 gold, 12,000 coins, 5 of 5 hearts, 3,500 level points
//                      (level 3), best score 152,300, friend demo02, two gifts (5 hearts from Bobby,
//                      1,000 coins from the GM)
//   demo02 / demo02pw  nick "Bobby"   40,000 gold,  5,000 coins, 3 of 5 hearts,   800 level points
//                      (level 1), best score  98,700, friend demo01, no gifts
//
// Web paths: "/" is the server-state page (the game asks "/?debug=35"); every other address is
// "/" + the lower-case WEBURL name, e.g. "/req_login", "/req_check_version". Paths with no answer
// yet give 404.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GameServerStub
{
	public partial class GameServer
	{
		// ---- Settings: set them before Start, or at any time (each reply reads them afresh). ----

		/// <summary>0: up. Any other single digit: under maintenance, the game shows ServerMessage and quits.</summary>
		public int ServerState = 0;
		/// <summary>Second field of the state page. No '|' in it.</summary>
		public string ServerMessage = "OK";
		/// <summary>"Y": the game's version is current; "N": outdated (the game offers the store address).</summary>
		public string VersionAnswer = "Y";

		/// <summary>Invite texts (REQ_INVITE_MSG type=1, 2, 3). The e-mail title and body must not hold '|'; an SMS text of null is not found (404).</summary>
		public string InviteSMS = "Play the block puzzle with me! Download it and invite me as a friend.";
		public string InviteEmailTitle = "Join me in the block puzzle";
		public string InviteEmailBody = "I play the block puzzle every day. Download it and add me as a friend!";
		public string InviteFacebook = "Come and pop blocks with me in the block puzzle!";

		/// <summary>
		/// The sign-up SMS template (REQ_SMS_SIGNUP) as PANRegister.OnRegisterSMS expands it: "&amp;lt;" and
		/// "&amp;gt;" become '&lt;' '&gt;' and are dropped, each capital U, P and E becomes the ID, password and
		/// e-mail, and every other character stays. So no other capital U, P or E may appear in it.
		/// </summary>
		public string SMSSignupTemplate = "join &lt;U&gt; &lt;P&gt; &lt;E&gt;";

		/// <summary>The app list (REQ_APP_INFOS): game code and store address, one line each. This game's code is "30".</summary>
		public List<KeyValuePair<string, string>> AppList = new List<KeyValuePair<string, string>>
		{
			new KeyValuePair<string, string>(gPTBuffer.GetGameCode(), "market://details?id=com.example.blockpuzzle"),
			new KeyValuePair<string, string>("31", "market://details?id=com.example.cardgame"),
		};

		/// <summary>Most hearts (plays) an account holds, and the seconds one heart takes to come back.</summary>
		public int MaxHearts = 5;
		public int HeartChargeSeconds = 480;

		/// <summary>Ports: 0 picks a free one at Start. Readable after Start.</summary>
		public int WebPort;
		public int SocketPort;

		// ---- State ----

		/// <summary>Accounts by ID (lower case). Lock on Lock when touching accounts or sessions.</summary>
		public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
		/// <summary>Session ids handed out by the web login: session id → account ID.</summary>
		public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
		public readonly object Lock = new object();

		int _nextGiftIndex = 1;
		HttpListener _http;
		CancellationTokenSource _stop;

		public GameServer()
		{
			Account a = AddAccount("demo01", "demo01pw", "Alice");
			a.Email = "alice@example.com";
			a.Sex = 1;
			a.GameMoney = 250000;
			a.Coins = 12000;
			a.LevelPoints = 3500;
			a.BestScore = 152300;
			a.StatusMsg = "Popping blocks";
			Account b = AddAccount("demo02", "demo02pw", "Bobby");
			b.Email = "bobby@example.com";
			b.GameMoney = 40000;
			b.Coins = 5000;
			b.Hearts = 3;
			b.LevelPoints = 800;
			b.BestScore = 98700;
			a.Friends.Add(b.ID);
			b.Friends.Add(a.ID);
			AddGift(a, b.ID, b.Nick, b.Sex, "Here are some hearts!", 5);
			AddGift(a, "gm", "GM", 0, "Welcome gift", 1000);

			Handlers[4002] = OnConnectReq;
			RegisterFriends();
			RegisterLobby();
			RegisterMyInfo();
			RegisterGamePlay();
			RegisterMainHome();
		}

		public Account AddAccount(string id, string password, string nick)
		{
			Account a = new Account(id.ToLower(), password, nick);
			lock (Lock)
				Accounts[a.ID] = a;
			return a;
		}

		public Gift AddGift(Account to, string fromID, string fromNick, int fromSex, string message, int amount)
		{
			lock (Lock)
			{
				Gift g = new Gift();
				g.Index = _nextGiftIndex++;
				g.FromID = fromID;
				g.FromNick = fromNick;
				g.FromSex = fromSex;
				g.Message = message;
				g.Amount = amount;
				to.Gifts.Add(g);
				return g;
			}
		}

		/// <summary>Level of a point total: level n starts at 500·n·(n-1) points (0, 1000, 3000, 6000...).</summary>
		public static int LevelOf(long points)
		{
			int level = 1;
			while (LevelStart(level + 1) <= points)
				level++;
			return level;
		}

		public static long LevelStart(int level)
		{
			return 500L * level * (level - 1);
		}

		/// <summary>
		/// Gives the account the hearts charged since its charge began, one each HeartChargeSeconds up
		/// to MaxHearts, and answers the seconds left to the next one (0 when full). Called under Lock
		/// before Hearts is read or changed: while the hearts are full the charge begins anew at each
		/// call, so the one after a spent heart counts from the spending.
		/// </summary>
		public int ChargeHearts(Account a)
		{
			DateTime now = DateTime.Now;
			if (a.Hearts < MaxHearts)
			{
				int back = (int)((now - a.HeartChargeStart).TotalSeconds / HeartChargeSeconds);
				a.Hearts = Math.Min(MaxHearts, a.Hearts + back);
				a.HeartChargeStart = a.HeartChargeStart.AddSeconds((double)back * HeartChargeSeconds);
			}
			if (a.Hearts >= MaxHearts)
			{
				a.HeartChargeStart = now;
				return 0;
			}
			return (int)Math.Ceiling(HeartChargeSeconds - (now - a.HeartChargeStart).TotalSeconds);
		}

		/// <summary>Binds 127.0.0.1 only: the web on WebPort, the socket on SocketPort (0: a free port each).</summary>
		public void Start()
		{
			_stop = new CancellationTokenSource();
			StartSocket();
			for (int tries = 0; ; tries++)
			{
				int port = WebPort != 0 ? WebPort : FreePort();
				HttpListener http = new HttpListener();
				http.Prefixes.Add("http://127.0.0.1:" + port + "/");
				try
				{
					http.Start();
				}
				catch (HttpListenerException)
				{
					http.Close();
					if (WebPort != 0 || tries >= 10)
						throw;
					continue;
				}
				WebPort = port;
				_http = http;
				break;
			}
			Task.Run(WebLoop);
		}

		public void Stop()
		{
			if (_stop == null)
				return;
			_stop.Cancel();
			try { _http.Stop(); _http.Close(); } catch (Exception) { }
			StopSocket();
			_stop = null;
		}

		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		// ---- Web ----

		/// <summary>The address the state page lists for one WEBURL.</summary>
		public string UrlOf(WEBURL e)
		{
			return "http://127.0.0.1:" + WebPort + "/" + e.ToString().ToLower();
		}

		async Task WebLoop()
		{
			HttpListener http = _http;
			while (!_stop.IsCancellationRequested)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = await http.GetContextAsync();
				}
				catch (Exception)
				{
					return;     // stopped
				}
				_ = Task.Run(() => Answer(ctx));
			}
		}

		void Answer(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath.Trim('/').ToLower();
			NameValueCollection q = ctx.Request.QueryString;
			if (AnswerPhoto(ctx, path))
				return;
			if (AnswerFacebookPicture(ctx, path)) return;
			string body = null;
			try
			{
				body = Reply(path, q);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("GameServer: web " + path + ": " + e);
			}
			string shown = body == null ? "404" : body.Replace("\n", " ");
			Console.WriteLine("GameServer: web " + ctx.Request.Url.PathAndQuery + " -> " + (shown.Length > 160 ? shown.Substring(0, 160) + "..." : shown));
			Respond(ctx, body == null ? 404 : 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(body ?? "<html><body>not found</body></html>"));
		}

		/// <summary>Writes one whole reply and closes it; a client that has gone away is ignored.</summary>
		static void Respond(HttpListenerContext ctx, int status, string contentType, byte[] bytes)
		{
			HttpListenerResponse res = ctx.Response;
			res.StatusCode = status;
			res.ContentType = contentType;
			res.ContentLength64 = bytes.Length;
			try
			{
				res.OutputStream.Write(bytes, 0, bytes.Length);
				res.Close();
			}
			catch (Exception) { }
		}

		static string Page(string text)
		{
			return "<html><body>" + text + "</body></html>";
		}

		/// <summary>The reply for one path (lower case, no slashes) and query, or null for 404.</summary>
		string Reply(string path, NameValueCollection q)
		{
			if (path.Length == 0)
				return StatePage();

			WEBURL e = (WEBURL)(-1);
			foreach (WEBURL u in Enum.GetValues(typeof(WEBURL)))
				if (u.ToString().ToLower() == path)
					e = u;

			switch (e)
			{
			case WEBURL.REQ_CHECK_VERSION:
				return Page(VersionAnswer);
			case WEBURL.REQ_APP_INFOS:
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> app in AppList)
					sb.Append(app.Key).Append('|').Append(app.Value).Append('\n');
				return Page(sb.ToString());
			}
			case WEBURL.REQ_SMS_SIGNUP:
				return Page(SMSSignupTemplate);
			case WEBURL.REQ_INVITE_MSG:
				switch (q["type"])
				{
				case "1": return InviteSMS == null ? null : Page(InviteSMS);
				case "2": return Page(InviteEmailTitle + "|" + InviteEmailBody);
				case "3": return Page(InviteFacebook);
				}
				return null;
			case WEBURL.REQ_REGISTER:
				return Join(q);
			case WEBURL.REQ_LOGIN:
				return Page(WebLogin(q["userid"] ?? string.Empty, q["userpw"] ?? string.Empty));
			case WEBURL.REQ_USER_ONCASH:
				return OnCash(q);
			case WEBURL.REQ_GET_CONTRYCODE:
				return ContryCode(q);
			case WEBURL.REQ_FBINVITE_REWARD_MOBILE:
				return InviteReward(q);
			}
			return null;
		}

		string StatePage()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(ServerState).Append('|').Append(ServerMessage);
			foreach (WEBURL e in Enum.GetValues(typeof(WEBURL)))
				sb.Append('|').Append(UrlOf(e));
			return Page(sb.ToString());
		}

		/// <summary>"0|session id" for a known ID with its password, else "1|message".</summary>
		string WebLogin(string id, string pw)
		{
			lock (Lock)
			{
				Account a;
				if (!Accounts.TryGetValue(id.ToLower(), out a))
					return "1|The ID " + id + " is not registered.";
				if (a.Password != pw)
					return "1|The password is wrong.";
				string sid = Guid.NewGuid().ToString("N").Substring(0, 24);
				Sessions[sid] = a.ID;
				return "0|" + sid;
			}
		}
	}
}

// Plain stand-in for the game's web and socket servers, written for this project: the friends
// screen's requests. 4094 gives the Facebook invite reward tiers with what the account has taken,
// 4096 takes the invite count the game reports, 4234 finds players by nickname, and the web address
// REQ_FBINVITE_REWARD_MOBILE takes the Facebook ids the account invited and pays each tier reached.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>The invite reward tiers: friends to invite, and the gold paid once that many are invited.</summary>
		public List<KeyValuePair<int, int>> InviteTiers = new List<KeyValuePair<int, int>>
		{
			new KeyValuePair<int, int>(10, 10),
			new KeyValuePair<int, int>(30, 10),
			new KeyValuePair<int, int>(50, 10),
			new KeyValuePair<int, int>(100, 20),
		};

		void RegisterFriends()
		{
			Handlers[4094] = OnFBInviteInfo;
			Handlers[4096] = OnFBInviteCount;
			Handlers[4234] = OnFindFriend;
		}

		/// <summary>4094 S_INFO_FBINVITEINFO → R_INFO_FBINVITEINFO: each tier, taken (nISGET 1) once the account has invited that many.</summary>
		void OnFBInviteInfo(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_FBINVITEINFO p = new S_INFO_FBINVITEINFO();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);
			p.szFACEBOOKIDNO = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4094, p.szID, p.szSID);
			if (a == null)
				return;
			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				PKMAKER.make_Long(b, InviteTiers.Count);
				foreach (KeyValuePair<int, int> tier in InviteTiers)
				{
					stINFO_FBINVITEDATA d = new stINFO_FBINVITEDATA();
					d.nINVITECOUNT = tier.Key;
					d.nRECEIVEGOLD = tier.Value;
					d.nISGET = a.InvitedFacebookIds.Count >= tier.Key ? 1 : 0;
					d.get(b);
				}
			}
			PKMAKER.make_String(b, string.Empty);
			conn.Send(4094, b);
		}

		/// <summary>4096 S_INFO_FBINVITECOUNT: keeps the count the game reports; the reply is one result string.</summary>
		void OnFBInviteCount(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_FBINVITECOUNT p = new S_INFO_FBINVITECOUNT();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);
			p.nINVITECNT = PKMAKER.get_Long(body);
			p.szFACEBOOKIDNO = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4096, p.szID, p.szSID);
			if (a == null)
				return;
			lock (Lock)
				a.ReportedInviteCount = p.nINVITECNT;
			ByteBuffer b = new ByteBuffer();
			PKMAKER.make_String(b, string.Empty);
			conn.Send(4096, b);
		}

		/// <summary>
		/// 4234 S_INFO_FINDFRIEND_R → R_INFO_FINDFRIEND: every other account whose nickname holds the
		/// text (any case). The reply has one friend type for all its rows, so it says friend
		/// (nISONGAME 1) only when every match is the asker's friend.
		/// </summary>
		void OnFindFriend(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_FINDFRIEND_R p = new S_INFO_FINDFRIEND_R();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);
			p.szSEARCHNICK = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4234, p.szID, p.szSID);
			if (a == null)
				return;
			List<Account> found = new List<Account>();
			lock (Lock)
			{
				foreach (Account o in Accounts.Values)
					if (o != a && o.Nick.IndexOf(p.szSEARCHNICK, StringComparison.OrdinalIgnoreCase) >= 0)
						found.Add(o);
			}
			stINFO_FRIENDTYPE type = new stINFO_FRIENDTYPE();
			type.nISONGAME = found.Count > 0 && found.TrueForAll(o => a.Friends.Contains(o.ID)) ? 1 : 0;

			ByteBuffer b = new ByteBuffer();
			PKMAKER.make_Byte(b, Math.Min(found.Count, 255));
			PKMAKER.make_String(b, found.Count > 0 ? string.Empty : "No player has that nickname.");
			PKMAKER.make_Long(b, found.Count);
			foreach (Account o in found)
			{
				stINFO_LISTPROFILE pr = new stINFO_LISTPROFILE();
				pr.szID = o.ID;
				pr.szNICK = o.Nick;
				pr.szPHOTO = o.Photo;
				pr.nSEX = o.Sex;
				pr.get(b);
			}
			type.get(b);
			conn.Send(4234, b);
		}

		/// <summary>
		/// REQ_FBINVITE_REWARD_MOBILE ?responseid=&amp;ids=a,b&amp;userid=&amp;gcode=: adds the ids the account
		/// had not invited yet, pays the gold of each tier this reaches, and answers exactly "0"; an
		/// unknown account gets "1".
		/// </summary>
		string InviteReward(NameValueCollection q)
		{
			lock (Lock)
			{
				Account a;
				if (!Accounts.TryGetValue((q["userid"] ?? string.Empty).ToLower(), out a))
					return "1";
				int before = a.InvitedFacebookIds.Count;
				foreach (string id in (q["ids"] ?? string.Empty).Split(','))
					if (id.Length > 0 && !a.InvitedFacebookIds.Contains(id))
						a.InvitedFacebookIds.Add(id);
				foreach (KeyValuePair<int, int> tier in InviteTiers)
					if (before < tier.Key && a.InvitedFacebookIds.Count >= tier.Key)
						a.GameMoney += tier.Value;
				return "0";
			}
		}
	}
}

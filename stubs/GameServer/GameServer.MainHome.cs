// Plain stand-in for the game's web and socket servers, written for this project: the home screen's
// requests. 4071 offers the four boosters with their prices (ItemPrices, GameServer.GamePlay.cs);
// 4058 takes gifts out of the gift box: a gift from a player (a heart sent with 4085) adds its hearts,
// any other (the GM's) its coins; 4085 sends a friend a heart, which lands in the friend's gift box,
// and the next one to that friend waits HeartResendSeconds (the ranking's nISSENDGAMECNT and
// nREMAININGTIME); 4010 gives the home's figures again, as the login reply holds them.
using System;
using System.Collections.Generic;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>The boosters on offer, in the order the game describes them: code and name (its sprite is "item_" + name).</summary>
		public List<KeyValuePair<string, string>> PlayItems = new List<KeyValuePair<string, string>>
		{
			new KeyValuePair<string, string>("CID0001", "feverbomb"),
			new KeyValuePair<string, string>("CID0002", "changebomb"),
			new KeyValuePair<string, string>("CID0003", "time"),
			new KeyValuePair<string, string>("CID0004", "fever"),
		};

		/// <summary>Seconds before the same friend can be sent another heart.</summary>
		public int HeartResendSeconds = 3600;

		void RegisterMainHome()
		{
			Handlers[4071] = OnPlayItemReq;
			Handlers[4058] = OnGiftBoxRecReq;
			Handlers[4085] = OnSendMessage2;
			Handlers[4010] = OnMainInfoReq;
		}

		/// <summary>Seconds until from can send to another heart; 0 when it can now.</summary>
		public int HeartWait(Account from, Account to)
		{
			DateTime sent;
			if (!from.HeartSent.TryGetValue(to.ID, out sent))
				return 0;
			double left = HeartResendSeconds - (DateTime.Now - sent).TotalSeconds;
			return left > 0 ? (int)Math.Ceiling(left) : 0;
		}

		/// <summary>4071 S_INFO_PLAYITEMREQ → R_INFO_PLAYITEMREQ.</summary>
		void OnPlayItemReq(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_PLAYITEMREQ p = new S_INFO_PLAYITEMREQ();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);

			if (Authorized(conn, 4071, p.szID, p.szSID) == null)
				return;

			ByteBuffer b = new ByteBuffer();
			PKMAKER.make_Long(b, PlayItems.Count);
			foreach (KeyValuePair<string, string> kv in PlayItems)
			{
				stINFO_PLAYITEM item = new stINFO_PLAYITEM();
				item.szCODE = kv.Key;
				item.szITEMNAME = kv.Value;
				item.szITEMFUNC = kv.Value;
				item.nCONSUMEVALUE = ItemPrices[kv.Key];
				item.get(b);
			}
			conn.Send(4071, b);
		}

		/// <summary>
		/// 4058 S_INFO_GIFTBOXRECREQ → R_INFO_GIFTBOXRECREQ: nRECTYPE 1 takes the gift of the index, 2 every
		/// gift. A gift no longer in the box gives nISSUCCESS 0.
		/// </summary>
		void OnGiftBoxRecReq(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_GIFTBOXRECREQ p = new S_INFO_GIFTBOXRECREQ();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.nHMSGIDX = PKMAKER.get_Long(body);
			p.nLMSGIDX = PKMAKER.get_Long(body);
			p.nRECTYPE = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4058, p.szID, p.szSID);
			if (a == null)
				return;

			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				List<Gift> taken = a.Gifts.FindAll(g => p.nRECTYPE == 2 || g.Index == p.nLMSGIDX);
				int hearts = 0, coins = 0;
				foreach (Gift g in taken)
				{
					if (Accounts.ContainsKey(g.FromID))
						hearts += g.Amount;
					else
						coins += g.Amount;
					a.Gifts.Remove(g);
				}
				ChargeHearts(a);
				a.Hearts += hearts;
				a.Coins += coins;

				string msg = "This gift has already been taken.";
				if (taken.Count > 0)
					msg = "You received " + (hearts > 0 ? hearts + (hearts == 1 ? " heart" : " hearts") : "") + (hearts > 0 && coins > 0 ? " and " : "") + (coins > 0 ? coins + " coins" : "") + ".";
				PKMAKER.make_Byte(b, taken.Count > 0 ? 1 : 0);
				PKMAKER.make_String(b, msg);
				PKMAKER.make_Long(b, p.nHMSGIDX);
				PKMAKER.make_Long(b, p.nLMSGIDX);
				PKMAKER.make_Byte(b, p.nRECTYPE);
				PKMAKER.make_Long(b, taken.Count);
				foreach (Gift g in taken)
				{
					stINFO_GIFTIDX idx = new stINFO_GIFTIDX();
					idx.nLMSGIDX = g.Index;
					idx.get(b);
				}
			}
			conn.Send(4058, b);
		}

		/// <summary>
		/// 4085 S_INFO_SENDMESSAGE2 → R_INFO_SENDMESSAGE: a heart to a friend, or a refusal for someone who
		/// is not a friend or who had one within HeartResendSeconds.
		/// </summary>
		void OnSendMessage2(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_SENDMESSAGE2 p = new S_INFO_SENDMESSAGE2();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szTOID = PKMAKER.get_String(body);
			p.szTONICK = PKMAKER.get_String(body);
			p.nMSGTYPE = PKMAKER.get_Byte(body);
			p.szMSG = System.Text.Encoding.UTF8.GetString(PKMAKER.get_ByteArray(body));
			p.nHMSGIDX = PKMAKER.get_Long(body);
			p.nLMSGIDX = PKMAKER.get_Long(body);
			p.szGAMECODE = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4085, p.szID, p.szSID);
			if (a == null)
				return;

			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				Account f;
				if (!a.Friends.Contains(p.szTOID.ToLower()) || !Accounts.TryGetValue(p.szTOID.ToLower(), out f))
				{
					conn.Refuse(4085, p.szTONICK + " is not your friend.");
					return;
				}
				int wait = HeartWait(a, f);
				if (wait > 0)
				{
					conn.Refuse(4085, "You can send " + f.Nick + " a heart again in " + (wait + 59) / 60 + " min.");
					return;
				}
				a.HeartSent[f.ID] = DateTime.Now;
				AddGift(f, a.ID, a.Nick, a.Sex, "A heart from " + a.Nick, 1).FromPhoto = a.Photo;

				PKMAKER.make_String(b, f.Nick);
				PKMAKER.make_String(b, "You sent " + f.Nick + " a heart.");
			}
			conn.Send(4085, b);
		}

		/// <summary>4010 S_INFO_MAININFOREQ → R_INFO_MAININFOREQ, the login reply's body.</summary>
		void OnMainInfoReq(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_MAININFOREQ p = new S_INFO_MAININFOREQ();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4010, p.szID, p.szSID);
			if (a == null)
				return;
			conn.Send(4010, MainInfo(a));
		}
	}
}

// Plain stand-in for the game's web and socket servers, written for this project: the round's
// requests. 4073 S_INFO_GAMESTARTREQ starts a round (a heart and the items' price paid, a game id
// handed out with the score parameters); 4075 S_INFO_GAMERESULTREQ ends it: the score is worked
// out again from the score log with those parameters, as the game works it out, and the account
// gets its experience (and level), coins and best score, so the ranking follows.
using System;
using System.Collections.Generic;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>The score parameters a round gets (R_INFO_GAMESTARTREQ.nSETVALUE1/2): points per block ×10 and the combo rate ×10.</summary>
		public int ScorePerBlock = 100;
		public int ComboRate = 2;
		/// <summary>An experience event: this percentage of the score is added as the bonus score (0: none).</summary>
		public int BonusPercent = 0;
		/// <summary>The price in coins of each item a round can take.</summary>
		public Dictionary<string, int> ItemPrices = new Dictionary<string, int>
		{
			{ "CID0001", 300 },
			{ "CID0002", 300 },
			{ "CID0003", 500 },
			{ "CID0004", 800 },
		};

		/// <summary>The round each account is playing: account ID → game id. A result is taken once, for this id.</summary>
		public readonly Dictionary<string, long> Rounds = new Dictionary<string, long>();
		long _nextGameIdx = 1;

		void RegisterGamePlay()
		{
			Handlers[4073] = OnGameStart;
			Handlers[4075] = OnGameResult;
		}

		/// <summary>The score a log gives, each step worked out as the game's GamePlayMgr.SetScore works it.</summary>
		public int LogScore(List<stINFO_SCORELOG> log)
		{
			int nApop = ScorePerBlock / 10;
			float fCombo = ComboRate * 0.1f;
			int score = 0;
			foreach (stINFO_SCORELOG s in log)
				score += (int)(s.nBLOCKCNT * nApop + s.nCURCOMBO * fCombo * (s.nBLOCKCNT * nApop));
			return score;
		}

		/// <summary>4073 → R_INFO_GAMESTARTREQ, or a refusal: no hearts left, too few coins for the items, an unknown item.</summary>
		void OnGameStart(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_GAMESTARTREQ p = new S_INFO_GAMESTARTREQ();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);
			int count = PKMAKER.get_Long(body);
			for (int i = 0; i < count; i++)
			{
				stINFO_EQUIPPLAYITEM item = new stINFO_EQUIPPLAYITEM();
				item.set(body);
				p.lEQUIPITEM.Add(item);
			}
			p.nDEVICETYPE = PKMAKER.get_Byte(body);

			Account a = Authorized(conn, 4073, p.szID, p.szSID);
			if (a == null)
				return;

			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				int price = 0;
				foreach (stINFO_EQUIPPLAYITEM item in p.lEQUIPITEM)
				{
					int one;
					if (!ItemPrices.TryGetValue(item.szCODE, out one))
					{
						conn.Refuse(4073, "There is no item " + item.szCODE + ".");
						return;
					}
					price += one;
				}
				ChargeHearts(a);
				if (a.Hearts <= 0)
				{
					conn.Refuse(4073, "You have no plays left. Wait for a heart or ask a friend for one.");
					return;
				}
				if (a.Coins < price)
				{
					conn.Refuse(4073, "You do not have enough coins for these items.");
					return;
				}
				a.Hearts--;
				a.Coins -= price;
				long game = _nextGameIdx++;
				Rounds[a.ID] = game;

				PKMAKER.make_Long(b, High(a.Coins));
				PKMAKER.make_Long(b, Low(a.Coins));
				PKMAKER.make_Long(b, a.Hearts);
				PKMAKER.make_Long(b, High(game));
				PKMAKER.make_Long(b, Low(game));
				PKMAKER.make_Long(b, 0);                // nMISSIONTYPE: no mission
				PKMAKER.make_Long(b, ScorePerBlock);    // nSETVALUE1
				PKMAKER.make_Long(b, ComboRate);        // nSETVALUE2
				for (int i = 3; i <= 5; i++)
					PKMAKER.make_Long(b, 0);
				PKMAKER.make_Long(b, p.lEQUIPITEM.Count);
				foreach (stINFO_EQUIPPLAYITEM item in p.lEQUIPITEM)
					item.get(b);
				for (int i = 6; i <= 10; i++)
					PKMAKER.make_Long(b, 0);
				PKMAKER.make_String(b, DateTime.Now.Month.ToString());
			}
			conn.Send(4073, b);
		}

		/// <summary>
		/// 4075 → R_INFO_GAMERESULTREQ, or a refusal for a game id that is not the account's round. The score
		/// is the log's; with it come the bonus (BonusPercent), experience score/10, coins score/100, and on a
		/// level-up 100 coins and a 0.5% bonus per new level; the best score is kept when beaten.
		/// </summary>
		void OnGameResult(GameConnection conn, ByteBuffer[] body)
		{
			S_INFO_GAMERESULTREQ p = new S_INFO_GAMERESULTREQ();
			p.szID = PKMAKER.get_String(body);
			p.szSID = PKMAKER.get_String(body);
			p.nLANG = PKMAKER.get_Byte(body);
			p.szGAMECODE = PKMAKER.get_String(body);
			p.nGAMESCORE = PKMAKER.get_Long(body);
			p.nGAMEIDX_H = PKMAKER.get_Long(body);
			p.nGAMEIDX_L = PKMAKER.get_Long(body);
			p.nPLAYTIME = PKMAKER.get_Long(body);
			p.nPAUSETIME = PKMAKER.get_Long(body);
			int count = PKMAKER.get_Long(body);
			for (int i = 0; i < count; i++)
			{
				stINFO_SCORELOG s = new stINFO_SCORELOG();
				s.set(body);
				p.lSCORELOG.Add(s);
			}

			Account a = Authorized(conn, 4075, p.szID, p.szSID);
			if (a == null)
				return;

			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				long round;
				if (!Rounds.TryGetValue(a.ID, out round) || round != gPTBuffer.__INT64(p.nGAMEIDX_H, p.nGAMEIDX_L))
				{
					conn.Refuse(4075, "This game is not known to the server.");
					return;
				}
				Rounds.Remove(a.ID);

				int score = LogScore(p.lSCORELOG);
				int bonus = score * BonusPercent / 100;
				int total = score + bonus;
				int exp = total / 10;
				int coin = total / 100;
				int oldLevel = LevelOf(a.LevelPoints);
				a.LevelPoints += exp;
				int level = LevelOf(a.LevelPoints);
				bool levelUp = level > oldLevel;
				int lvupCoin = levelUp ? 100 * level : 0;
				a.Coins += coin + lvupCoin;
				bool best = total > a.BestScore;
				if (best)
					a.BestScore = total;
				Console.WriteLine("GameServer: result of " + a.ID + ": score " + total + " (sent " + p.nGAMESCORE + "), played " + p.nPLAYTIME + " s, paused " + p.nPAUSETIME + " s");

				PKMAKER.make_Long(b, High(a.Coins));
				PKMAKER.make_Long(b, Low(a.Coins));
				PKMAKER.make_Long(b, High(a.GameMoney));
				PKMAKER.make_Long(b, Low(a.GameMoney));
				int charge = ChargeHearts(a);
				PKMAKER.make_Long(b, MaxHearts);
				PKMAKER.make_Long(b, a.Hearts);
				PKMAKER.make_Long(b, charge);
				PKMAKER.make_Long(b, (int)a.BestScore);
				PKMAKER.make_Long(b, total);
				PKMAKER.make_Long(b, bonus);
				PKMAKER.make_Long(b, exp);
				PKMAKER.make_Long(b, coin);
				PKMAKER.make_Long(b, 0);                // nGETGAMEMONEY
				PKMAKER.make_Byte(b, best ? 1 : 0);     // nISWEEKBEST
				CasualLevel(a, levelUp).get(b);
				PKMAKER.make_Long(b, BonusPercent);     // nBONUSPER
				PKMAKER.make_Long(b, levelUp ? 5 * level : 0);  // nLVUPPER, tenths of a percent
				PKMAKER.make_Long(b, lvupCoin);
			}
			conn.Send(4075, b);
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using GameServerStub;
using UnityEngine;
using Xunit;
using static GameHost;

// The game round (GamePlay): the board's rules, the HUD, pause, and the result dialogs, through the
// scene as the Player builds it and the server stand-in. A guest round scores 10 a block and a combo
// rate of 0.2 (Contents).
public class GamePlayTests
{
	/// <summary>
	/// Scene path prefixes for the board's cells and bomb gauge, the HUD's clock, combo and
	/// buttons, and the dialogs.
	/// </summary>
	const string Board = "UIRoot/PANEL_BOARD/OBJ_BOARD/";
	const string Hud = "UIRoot/PANEL_MAIN_OBJ/";
	const string Dlg = "UIRoot/PANEL_MAIN/";

	/// <summary>
	/// Static and shared by every test; each StartGuest or StartMember overwrites it through
	/// WaitForGo before PlayUntil reads it.
	/// </summary>
	static float Go;    // game time at which the round's play began

	// A guest round (no start info), past Ready/Go.
	static void StartGuest(GameHost host, int seed)
	{
		// Seeded before Start, so the scene's first random draws come from this seed.
		UnityEngine.Random.seed = seed;
		host.Start("GamePlay");
		WaitForGo();
	}

	// The clock leaves 60 at the first tick of play.
	static void WaitForGo()
	{
		// The i == 0 term forces one frame before the clock is first read; after that it steps
		// frames until the clock leaves 60, for at most 150 frames, and the assert below fails if
		// it never does.
		for (int i = 0; i < 150 && (i == 0 || PlayTime() == "60"); i++)
			Engine.Frame();
		Assert.NotEqual("60", PlayTime());
		// Time.time at the first tick of play, so PlayUntil(50.5f) lands 50.5 seconds into the
		// round however long the start took.
		Go = Time.time;
	}

	static void PlayUntil(float seconds)
	{
		// Runs only the time still remaining: if 3 seconds have passed since Go, PlayUntil(58f)
		// runs 55.
		Engine.Run(Go + seconds - Time.time);
	}

	// Logs in, then sends the start request with these boosters as home's picker does; home takes
	// the reply and loads the round.
	static void StartMember(GameHost host, string id, string pwd, int seed, params string[] items)
	{
		host.Start();
		// Waits for the server check and for the loading window to close, so that the form can
		// take input.
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Type("UIRoot/PANEL_Login/Input_ID", id);
		Type("UIRoot/PANEL_Login/Input_PW", pwd);
		Click("UIRoot/PANEL_Login/Button_OK");
		host.Until(() => Application.loadedLevelName == "SCMainHome", "the home scene");

		List<stINFO_EQUIPPLAYITEM> equip = new List<stINFO_EQUIPPLAYITEM>();
		foreach (string code in items)
			equip.Add(new stINFO_EQUIPPLAYITEM { szCODE = code });
		GameSocketProcess.SendGameStartReq(equip);
		// isLoadingLevel turning true is the sign that the reply was taken.
		host.Until(() => Application.isLoadingLevel, "the start reply");
		// Seeded while the level is loading, before the frame that runs the round's scene.
		UnityEngine.Random.seed = seed;
		Engine.Frame();
		WaitForGo();
	}

	// A cell's sprite, "" when the cell is empty: "Block1".."Block5" colours, "Block6" a bomb.
	static string Cell(int x, int y)
	{
		// Cells are named B_x_y under the board; a disabled Block sprite means the cell is empty,
		// whatever sprite name it still holds.
		UISprite s = Find(Board + "B_" + x + "_" + y + "/Block").GetComponent<UISprite>();
		return s.enabled ? s.spriteName : "";
	}

	static bool IsColour(string cell)
	{
		// Matches only the six-character names Block1 to Block5, so bombs such as Block6 and
		// Block7 and empty cells ("") are left out.
		return cell.Length == 6 && cell[5] >= '1' && cell[5] <= '5';
	}

	// The cells joined to (x, y) across a side in its colour.
	static List<(int x, int y)> Group((int x, int y) c)
	{
		// Breadth-first fill over the four side neighbours: the list is both the result and the
		// queue, growing while i walks it, and Contains keeps each cell in it once.
		List<(int x, int y)> list = new List<(int x, int y)> { c };
		for (int i = 0; i < list.Count; i++)
		{
			(int x, int y) m = list[i];
			foreach ((int x, int y) n in new[] { (m.x + 1, m.y), (m.x - 1, m.y), (m.x, m.y + 1), (m.x, m.y - 1) })
				if (n.x >= 0 && n.x < 8 && n.y >= 0 && n.y < 8 && !list.Contains(n) && Cell(n.x, n.y) == Cell(c.x, c.y))
					list.Add(n);
		}
		return list;
	}

	static (int x, int y) Pick(Func<List<(int x, int y)>, bool> fits)
	{
		// Scans column by column (x outer), so it returns the fitting colour cell with the lowest
		// x, then the lowest y; the group is rebuilt for every cell, even for cells of a group
		// already rejected.
		for (int x = 0; x < 8; x++)
			for (int y = 0; y < 8; y++)
				if (IsColour(Cell(x, y)) && fits(Group((x, y))))
					return (x, y);
		throw new Xunit.Sdk.XunitException("no such block on the board");
	}

	// Whether a block of the group's colour, not in it, touches it at a corner.
	static bool TouchedAtACorner(List<(int x, int y)> g)
	{
		// Checks the four diagonals of every member; a diagonal cell that is already in the group
		// does not count.
		foreach ((int x, int y) m in g)
			foreach ((int x, int y) d in new[] { (m.x + 1, m.y + 1), (m.x - 1, m.y + 1), (m.x + 1, m.y - 1), (m.x - 1, m.y - 1) })
				if (d.x >= 0 && d.x < 8 && d.y >= 0 && d.y < 8 && !g.Contains(d) && Cell(d.x, d.y) == Cell(m.x, m.y))
					return true;
		return false;
	}

	static (int x, int y) FindSprite(string sprite)
	{
		for (int x = 0; x < 8; x++)
			for (int y = 0; y < 8; y++)
				if (Cell(x, y) == sprite)
					return (x, y);
		throw new Xunit.Sdk.XunitException("no " + sprite + " on the board");
	}

	// NGUI's press on the cell, then the mouse-up and a board tick.
	static void Press((int x, int y) c)
	{
		// GameHost.Click already runs one frame; the 0.2 seconds after it let the board clear and
		// refill before the next read.
		Click(Board + "B_" + c.x + "_" + c.y);
		Engine.Run(0.2f);
	}

	// The number shown by the enabled digit sprites under the path, left to right ('.' for a comma).
	static string Digits(string path, string prefix)
	{
		// Hidden digits are disabled, so only the shown ones are collected; sorting by local x
		// gives reading order whatever the child order is.
		List<UISprite> list = new List<UISprite>();
		foreach (UISprite s in Find(path).GetComponentsInChildren<UISprite>())
			if (s.enabled)
				list.Add(s);
		list.Sort((a, b) => a.transform.localPosition.x.CompareTo(b.transform.localPosition.x));
		string text = "";
		foreach (UISprite s in list)
			text += s.spriteName.Substring(prefix.Length).Replace("Comma", ".");
		return text;
	}

	static int Score()
	{
		// Drops the separators before parsing: "1.234" becomes 1234.
		return int.Parse(Digits(Board + "P_SCORE", "ScoreNum").Replace(".", ""));
	}

	// The big combo number, 0 when hidden.
	static int Combo()
	{
		string text = "";
		// Hundreds, tens and ones in that order; a hidden place adds nothing to the text.
		foreach (string name in new[] { "S_Combo100", "S_Combo10", "S_Combo1" })
		{
			UISprite s = Find(Hud + "P_COMBO/" + name).GetComponent<UISprite>();
			if (s.enabled)
				text += s.spriteName.Substring("ComboNum".Length);
		}
		// All three hidden means no combo is shown, which is read as 0.
		return text.Length == 0 ? 0 : int.Parse(text);
	}

	static string SpriteName(string path)
	{
		return Find(path).GetComponent<UISprite>().spriteName;
	}

	static string PlayTime()
	{
		// Both sprite names carry an 11-character prefix before their digit; the two digits joined
		// give the clock as shown, e.g. "09".
		return SpriteName(Hud + "P_TIME/S_PlayTime10").Substring(11) + SpriteName(Hud + "P_TIME/S_PlayTime1").Substring(11);
	}

	static bool Playing(SOUND_TYPE channel, GAME_SOUNDIDX sound)
	{
		return GameSound.Instance.isPlaying(channel, sound);
	}

	// Cells a bomb at c with this reach clears on a full board.
	static int Square((int x, int y) c, int reach)
	{
		// Width times height of the square clipped to the board: reach 1 at (3,3) gives 3 x 3 = 9,
		// at (0,0) gives 2 x 2 = 4; reach 3 at (0,0) gives 4 x 4 = 16.
		return (Math.Min(c.x + reach, 7) - Math.Max(c.x - reach, 0) + 1) * (Math.Min(c.y + reach, 7) - Math.Max(c.y - reach, 0) + 1);
	}

	// Presses groups, each after the combo has broken, until the gauge brings a bomb; counts the blocks.
	static (int x, int y) ClearUntilBomb(out int cleared, string bomb = "Block6")
	{
		cleared = 0;
		// At most 30 presses; if no bomb appears within them, the test fails.
		for (int i = 0; i < 30; i++)
		{
			(int x, int y) cell = Pick(g => g.Count >= 2);
			// Counted before the press, since the group is gone after it.
			cleared += Group(cell).Count;
			Press(cell);
			for (int x = 0; x < 8; x++)
				for (int y = 0; y < 8; y++)
					if (Cell(x, y) == bomb)
						return (x, y);
			// 1.6 seconds breaks the combo (ComboCountsClearsWithinItsTimeAndBreaksAfter shows
			// this), so each press starts over at combo 1.
			Engine.Run(1.6f);
		}
		throw new Xunit.Sdk.XunitException("no bomb came");
	}

	[Fact]
	public void GuestRoundCountsDownBreaksTheLeftBombAndShowsItsScore()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 1);
			int cleared;
			(int x, int y) bomb = ClearUntilBomb(out cleared);
			PlayUntil(50.5f);
			// At 50.5 seconds into the 60-second clock, 9.5 seconds are left, shown as 09, and the
			// low-time sound is playing.
			Assert.Equal("09", PlayTime());
			Assert.True(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME));

			Engine.Run(5f);
			// At 55.5 seconds the second low-time sound is playing, and the background has started
			// its colour tween.
			Assert.True(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_REAL_NO_TIME));
			Assert.True(Find(Hud + "P_BACK_IMG/S_GameBack").GetComponent<TweenColor>().enabled);
			int score = Score();

			// Console output during the ending is captured so one log line can be counted below;
			// the original writer is put back even if Run throws.
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			Console.SetOut(log);
			try
			{
				// Time over, the last bonus (7x7 at the end, the combo broken), loading, the result.
				Engine.Run(18f);
			}
			finally
			{
				Console.SetOut(console);
			}
			// The result is the board score plus the left bomb's 7x7 square at 10 a block with no
			// combo share: a bomb at (0,0) adds 10 x 16 = 160.
			Assert.Equal(Function.int_2_char(score + 10 * Square(bomb, 3)), Digits(Dlg + "DLG_RESULT/P_SCORE", "ResultNum"));
			Assert.Equal(GAMETEXT.get(GAME_TEXT_IDX.T_MSG_RESULT_GUEST), Text(Dlg + "DLG_RESULT/L_GuestInfo"));
			Assert.False(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_REAL_NO_TIME));
			// Two pieces after the split means the delayed-BGM line was logged exactly once.
			Assert.Equal(2, log.ToString().Split("[SoundBGM] play delay 50000").Length);

			Click(Dlg + "DLG_RESULT/B_OK");
			Engine.Frame();
			Assert.Equal("SCLogin", Application.loadedLevelName);
		}
	}
	[Fact]
	public void PressClearsOnlyTheSideJoinedGroupAndTheColumnsRefill()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 2);
			// A lone block does not clear outside fever: no score and no combo.
			Press(Pick(g => g.Count == 1));
			Assert.Equal(0, Score());
			Assert.Equal(0, Combo());

			// A group that its colour also touches at a corner: only the blocks joined across a side go.
			(int x, int y) cell = Pick(g => g.Count >= 2 && TouchedAtACorner(g));
			int n = Group(cell).Count;
			Press(cell);
			// A first combo scores 10 a block plus 1 x 0.2 of that: 5 blocks give 50 + 10 = 60,
			// which is 12 x 5.
			Assert.Equal(12 * n, Score());
			Assert.Equal(1, Combo());
			// Every cell holds a colour again after the 0.2 seconds of Press, so the cleared
			// columns have been refilled.
			for (int x = 0; x < 8; x++)
				for (int y = 0; y < 8; y++)
					Assert.True(IsColour(Cell(x, y)), "cell " + x + "," + y + " not refilled");
		}
	}

	[Fact]
	public void ComboCountsClearsWithinItsTimeAndBreaksAfter()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 3);
			Press(Pick(g => g.Count >= 2));
			// These 1.2 seconds plus the 0.2 seconds of Press stay inside the combo time, so the
			// second clear makes combo 2.
			Engine.Run(1.2f);
			Press(Pick(g => g.Count >= 2));
			Assert.Equal(2, Combo());

			// 1.6 more seconds breaks it: the combo is hidden, and the next clear starts again at
			// 1 and 12 a block.
			Engine.Run(1.6f);
			Assert.Equal(0, Combo());
			int score = Score();
			(int x, int y) cell = Pick(g => g.Count >= 2);
			int n = Group(cell).Count;
			Press(cell);
			Assert.Equal(1, Combo());
			Assert.Equal(score + 12 * n, Score());
		}
	}

	[Fact]
	public void TenCombosStartFeverWhichKeepsTheComboAndClearsAroundTheBlock()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 4);
			// Ten clears, 0.2 seconds apart, reach combo 10 and start fever: the fever music plays
			// and the cat sprite changes.
			for (int i = 0; i < 10; i++)
				Press(Pick(g => g.Count >= 2));
			Assert.True(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM));
			Assert.Equal("I_Cat_2", SpriteName(Board + "P_BOMB/S_BombCat"));

			// In fever, 3 seconds without a clear leave the combo at 10, although 1.6 seconds
			// breaks it outside fever.
			Engine.Run(3f);
			Assert.Equal(10, Combo());

			// In fever a lone block goes too, with the coloured blocks around it.
			int score = Score();
			(int x, int y) lone = Pick(g => g.Count == 1);
			int n = 0;
			// Counts the colour cells in the 3x3 around the lone block, clipped at the edge, the
			// block itself included.
			for (int x = lone.x - 1; x <= lone.x + 1; x++)
				for (int y = lone.y - 1; y <= lone.y + 1; y++)
					if (x >= 0 && x < 8 && y >= 0 && y < 8 && IsColour(Cell(x, y)))
						n++;
			Press(lone);
			Assert.Equal(11, Combo());
			// Combo 11 scores 10 a block plus 11 x 0.2 of that, truncated to int: 9 cells give 90
			// + 198 = 288.
			Assert.Equal(score + (int)(n * 10 + 11 * 0.2f * (n * 10)), Score());

			// Every group clears in fever, a single block included, so these presses run the combo
			// up to 105.
			while (Combo() < 105)
				Press(Pick(g => true));
			// At 105 the small combo shows 0 and 5 in its tens and ones places.
			Assert.Equal("SmallComboNum0", SpriteName(Hud + "P_SMALL_COMBO/S_SmallCombo10"));
			Assert.Equal("SmallComboNum5", SpriteName(Hud + "P_SMALL_COMBO/S_SmallCombo1"));

			// Ten seconds later fever is over: the music has stopped, the combo is cleared and the
			// cat is back to I_Cat_0.
			Engine.Run(10f);
			Assert.False(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM));
			Assert.Equal(0, Combo());
			Assert.Equal("I_Cat_0", SpriteName(Board + "P_BOMB/S_BombCat"));
		}
	}

	[Fact]
	public void FullGaugeBringsABombWhichClearsTheSquareAroundIt()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 5);
			int cleared;
			(int x, int y) bomb = ClearUntilBomb(out cleared);
			// Each cleared block adds 5 to a gauge of 100; for example 22 blocks give 110, the
			// bomb comes, and the bar keeps the 10 past 100 as a fill of 0.1.
			Assert.True(cleared * 5 >= 100 && cleared * 5 - 100 < 25);
			Assert.Equal("I_Cat_1", SpriteName(Board + "P_BOMB/S_BombCat"));
			Assert.Equal((cleared * 5 - 100) / 100f, Find(Board + "P_BOMB/S_BombBar").GetComponent<UIFilledSprite>().fillAmount, 3);

			int score = Score();
			Press(bomb);
			// The bomb clears its 3x3 (reach 1), and since ClearUntilBomb returns without waiting,
			// it counts as combo 2: 9 cells give 90 + 0.4 x 90 = 126.
			Assert.Equal(score + (int)(Square(bomb, 1) * 10 + 2 * 0.2f * (Square(bomb, 1) * 10)), Score());
			Assert.Throws<Xunit.Sdk.XunitException>(() => FindSprite("Block6"));
			Engine.Run(1f);
			// A second after the bomb the cat is back to I_Cat_0.
			Assert.Equal("I_Cat_0", SpriteName(Board + "P_BOMB/S_BombCat"));
		}
	}

	[Fact]
	public void EscapePausesTheClockAndContinueResumesItAndTheMusic()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 6);
			Engine.PressKey(KeyCode.Escape);
			Engine.Run(0.2f);
			Assert.True(Shown(Dlg + "DLG_PAUSE"));
			Assert.Equal(GAMETEXT.get(GAME_TEXT_IDX.T_B_CONTINUE), Text(Dlg + "DLG_PAUSE/B_CONTINUE/Label"));
			Assert.False(Playing(SOUND_TYPE.SOUND_BGM, GAME_SOUNDIDX.NS_GAME_BGM));
			string time = PlayTime();
			// Five seconds of pause leave the clock where it was.
			Engine.Run(5f);
			Assert.Equal(time, PlayTime());

			Click(Dlg + "DLG_PAUSE/B_CONTINUE");
			Assert.False(Shown(Dlg + "DLG_PAUSE"));
			Assert.True(Playing(SOUND_TYPE.SOUND_BGM, GAME_SOUNDIDX.NS_GAME_BGM));
			// Two seconds after Continue the clock has moved again.
			Engine.Run(2f);
			Assert.NotEqual(time, PlayTime());
		}
	}

	[Fact]
	public void RestartFromAFeverPauseStartsAFreshRoundAndGoingOutLeavesForLogin()
	{
		using (GameHost host = new GameHost())
		{
			StartGuest(host, 7);
			// Ten quick clears start fever before the pause, so the restart is checked from a
			// round in fever.
			for (int i = 0; i < 10; i++)
				Press(Pick(g => g.Count >= 2));
			Click(Hud + "P_BOARD_BUTTON/B_PAUSE");
			Click(Dlg + "DLG_PAUSE/B_RESTART");
			// 2.5 seconds after the restart the new round is one tick into play: score 0 and the
			// clock at 59.
			Engine.Run(2.5f);
			Assert.Equal(0, Score());
			Assert.Equal("59", PlayTime());

			Click(Hud + "P_BOARD_BUTTON/B_PAUSE");
			Click(Dlg + "DLG_PAUSE/B_CONTINUE");
			// After the restart, Continue does not bring the fever music back.
			Assert.False(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM));

			Click(Hud + "P_BOARD_BUTTON/B_PAUSE");
			Click(Dlg + "DLG_PAUSE/B_GAMEOUT");
			Engine.Frame();
			Assert.Equal("SCLogin", Application.loadedLevelName);
		}
	}

	[Fact]
	public void MemberResultShowsTheServersFiguresThenTheRankUpAndTheLevelUp()
	{
		using (GameHost host = new GameHost())
		{
			host.Server.ScorePerBlock = 100000;     // 10,000 a block
			StartMember(host, "demo02", "demo02pw", 8);
			Account me = host.Server.Accounts["demo02"];
			// The server's account for demo02 shows 2 hearts once the round has started.
			Assert.Equal(2, me.Hearts);
			while (Score() < 202000)                 // past Alice's 152,300, and to level 7
				Press(Pick(g => g.Count >= 2));
			int score = Score();
			// 70 seconds from Go is past the 60-second clock; the wait below covers the time over,
			// the result send and the reply.
			PlayUntil(70f);
			host.Until(() => Shown(Dlg + "DLG_RESULT"), "the result");
			Engine.Run(4f);

			// The server stored the round's score as the best, and the dialog shows figures
			// derived from it: experience is score / 10 and coins are score / 100, so 202,000
			// gives 20,200 and 2,020.
			Assert.Equal(score, me.BestScore);
			Assert.Equal(Function.int_2_char(score), Digits(Dlg + "DLG_RESULT/P_SCORE", "ResultNum"));
			Assert.Equal(Function.int_2_char(score / 10), Digits(Dlg + "DLG_RESULT/P_EXP", "InfoNum"));
			Assert.Equal(Function.int_2_char(score / 100), Digits(Dlg + "DLG_RESULT/P_COIN", "InfoNum"));
			Assert.Equal(Function.int_2_char(score), Digits(Dlg + "DLG_RESULT/P_BESTSCORE", "InfoNum"));
			// The HUD's coin label matches the coins in the server's account after the result.
			Assert.Equal(Function.int_2_char(me.Coins), Text(Hud + "P_USERINFO/O_COIN/L_Coin"));
			Assert.Equal("7", Text(Hud + "P_USERINFO/O_EXP/L_Level"));

			Click(Dlg + "DLG_RESULT/B_OK");
			// 0.6 seconds lets the rank dialog come up.
			Engine.Run(0.6f);
			Assert.Equal("Alice", Text(Dlg + "DLG_RANK/P_USER0/L_Nick"));
			Assert.Equal("Bobby", Text(Dlg + "DLG_RANK/P_USER1/L_Nick"));
			Assert.Equal("S_Text_RankUp1", SpriteName(Dlg + "DLG_RANK/S_RankText"));
			// The stored ranking: Bobby takes Alice's first place and she moves down to second.
			stINFO_RANKINFO alice = gPTBuffer.INFO_CONNECT.lRANKLIST.Find(r => r.szID == "demo01");
			DLG_RANK.Instance.SetRankList(DLG_RESULT.Instance.FindMyInfo(), alice);
			Assert.Equal(new[] { 2, 1 }, gPTBuffer.INFO_CONNECT.lRANKLIST.ConvertAll(r => r.nRANK));

			Click(Dlg + "DLG_RANK/B_OK");
			Assert.Equal("7", Text(Dlg + "DLG_LEVEL/L_Level"));
			// The decimal point is drawn by the RankNumComma sprite, which Digits reads as '.'.
			Assert.Equal("3.5%", Digits(Dlg + "DLG_LEVEL/P_BONUS", "RankNum").Replace("Percent", "%"));
			Assert.Equal(23f, Find(Dlg + "DLG_LEVEL/P_BONUS/RankNumComma").transform.localScale.x);

			Click(Dlg + "DLG_LEVEL/B_OK");
			Engine.Frame();
			Assert.Equal("SCMainHome", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ResultThatCannotBeSentOffersARetryThatSendsItAgain()
	{
		using (GameHost host = new GameHost())
		{
			StartMember(host, "demo01", "demo01pw", 9);
			Press(Pick(g => g.Count >= 2));
			int score = Score();
			// Stopping the server 2 seconds before the clock ends makes the result send fail; the
			// 12 seconds cover time over and the failure, which brings up the report dialog with a
			// try button.
			PlayUntil(58f);
			host.Server.Stop();
			Engine.Run(12f);
			Assert.True(Shown(Dlg + "DLG_REPORT"));
			Assert.Equal(GAMETEXT.get(GAME_TEXT_IDX.T_B_TRY), Text(Dlg + "DLG_REPORT/B_RECONNECT/Label"));

			// The server is back before the retry, which sends the result again; the server no
			// longer holds a round for demo01 once it has the result.
			host.Server.Start();
			Click(Dlg + "DLG_REPORT/B_RECONNECT");
			host.Until(() => Shown(Dlg + "DLG_RESULT"), "the result");
			Assert.Equal(Function.int_2_char(score), Digits(Dlg + "DLG_RESULT/P_SCORE", "ResultNum"));
			Assert.False(host.Server.Rounds.ContainsKey("demo01"));
		}
	}
	// The connection closes as soon as the reply is in, at times before the send has returned: the
	// reply must still be taken as the answer to a sent result, every time.
	[Fact]
	public void ResultRefusedByAServerThatClosesAtOnceShowsItsMessage()
	{
		using (GameHost host = new GameHost())
		{
			StartMember(host, "demo01", "demo01pw", 9);
			// Replaces the server's handler for this request id, so every send is refused and the
			// connection is closed straight after.
			host.Server.Handlers[4075] = (c, b) => { c.Refuse(4075, "The season is over."); c.Close(); };
			PlayUntil(58f);
			// 200 sends, the first from the round's end and the rest from ReSendGameResultInfo;
			// the message is closed each time so that the next wait sees it come up again.
			for (int i = 0; i < 200; i++)
			{
				if (i > 0)
					GamePlayMgr.GetInstance().ReSendGameResultInfo();
				host.Until(() => Shown(Dlg + "DLG_MESSAGE") || Shown(Dlg + "DLG_REPORT"), "the answer");
				Assert.False(Shown(Dlg + "DLG_REPORT"), "sent " + (i + 1) + " times");
				Assert.Equal("The season is over.", Text(Dlg + "DLG_MESSAGE/L_Msg"));
				DLG_MESSAGE.Instance.EnableWindow(false);
			}
		}
	}

	[Fact]
	public void FeverTimeAndFeverBombItemsStartInFeverBringCrossBombsAndAddFiveSeconds()
	{
		using (GameHost host = new GameHost())
		{
			StartMember(host, "demo01", "demo01pw", 10, "CID0001", "CID0003", "CID0004");
			Assert.Equal(12000 - 1600, host.Server.Accounts["demo01"].Coins);
			// The round starts already in fever.
			Assert.True(Playing(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM));

			int cleared;
			(int x, int y) bomb = ClearUntilBomb(out cleared, "Block7");
			// The combo keeps counting past 10 while fever lasts, even with the 1.6-second waits
			// of ClearUntilBomb.
			Assert.True(Combo() > 10);
			int score = Score();
			Press(bomb);
			// The cross clears its row and column of the 8x8 board, 8 + 8 - 1 = 15 cells, at 10 a
			// block plus Combo() x 0.2 of that, with Combo() read after the press.
			Assert.Equal(score + (int)(15 * 10 + Combo() * 0.2f * (15 * 10)), Score());

			PlayUntil(61.5f);
			Assert.False(Find(Hud + "P_TEXT/S_TimeOverText").GetComponent<UISprite>().enabled);
			// At 61.5 seconds the clock shows 03 and time over has not come: five extra seconds
			// make a 65-second round with 3.5 seconds left.
			Assert.Equal("03", PlayTime());
			Engine.Run(5f);
			Assert.True(Find(Hud + "P_TEXT/S_TimeOverText").GetComponent<UISprite>().enabled);
		}
	}

	[Fact]
	public void ChangeBombTurnsTheBlocksJustOutsideItsReachIntoOneColour()
	{
		using (GameHost host = new GameHost())
		{
			StartMember(host, "demo01", "demo01pw", 11, "CID0002");
			int cleared;
			(int x, int y) bomb = ClearUntilBomb(out cleared);

			// The ring just outside the 3x3 reach, and its colours before the press.
			List<(int x, int y)> ring = new List<(int x, int y)>();
			Dictionary<string, int> count = new Dictionary<string, int>();
			// Ring cells lie at Chebyshev distance exactly 2 from the bomb, clipped at the board's
			// edge; only colour cells are counted.
			for (int x = 0; x < 8; x++)
				for (int y = 0; y < 8; y++)
					if (Math.Max(Math.Abs(x - bomb.x), Math.Abs(y - bomb.y)) == 2 && IsColour(Cell(x, y)))
					{
						ring.Add((x, y));
						count[Cell(x, y)] = count.GetValueOrDefault(Cell(x, y)) + 1;
					}
			// Finds the most frequent colour on the ring; because later colours win on >=, ties go
			// to the lowest number: Block5 and Block2 with 4 each give Block2.
			string most = "Block5";
			foreach (string colour in new[] { "Block4", "Block3", "Block2", "Block1" })
				if (count.GetValueOrDefault(colour) >= count.GetValueOrDefault(most))
					most = colour;

			// Pressed without a frame, so the board has not refilled yet.
			NGUIHost.Click(Find(Board + "B_" + bomb.x + "_" + bomb.y));
			// The bomb's 3x3 is empty, and every ring cell that held a colour now holds the chosen
			// one.
			for (int x = bomb.x - 1; x <= bomb.x + 1; x++)
				for (int y = bomb.y - 1; y <= bomb.y + 1; y++)
					if (x >= 0 && x < 8 && y >= 0 && y < 8)
						Assert.Equal("", Cell(x, y));
			foreach ((int x, int y) c in ring)
				Assert.Equal(most, Cell(c.x, c.y));
		}
	}
}

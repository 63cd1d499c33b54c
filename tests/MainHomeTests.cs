using System;
using GameServerStub;
using UnityEngine;
using Xunit;
using static GameHost;

// The home screen (SCMainHome): the ranking rows, the booster picker, and a member round started from
// home, against the server stand-in.
public class MainHomeTests
{
	/// <summary>
	/// Prefix of the ranking rows; a row index is appended straight after "Item", as in Row + "0".
	/// </summary>
	const string Row = "UIRoot/PANEL_Ranking/Grid/Item";
	const string Pick = "UIRoot/PANEL_SelectItem/";
	const string Home = "UIRoot/PANEL_MainHome/";

	static void Login(GameHost host, string id)
	{
		host.Start();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Type("UIRoot/PANEL_Login/Input_ID", id);
		Type("UIRoot/PANEL_Login/Input_PW", id + "pw");
		Click("UIRoot/PANEL_Login/Button_OK");
		host.Until(() => Application.loadedLevelName == "SCMainHome", "the home scene");
	}

	static string SpriteName(string path)
	{
		// Assumes the object at path has a UISprite.
		return Find(path).GetComponent<UISprite>().spriteName;
	}

	static void OpenPicker(GameHost host)
	{
		Click(Home + "Button_Start");
		// The cost label reads "800" only once the picker's list has been filled, so waiting on
		// the label, not on visibility alone, ensures the booster data has arrived.
		host.Until(() => Shown(Pick + "Item3") && Text(Pick + "Item3/Label_Cost") == "800", "the boosters");
	}

	static string Total(string gold)
	{
		// The total label is the localized prefix, " : " and the gold figure with a dot as
		// thousands separator, for example "Total : 1.600" if the prefix were "Total".
		return LTEXTUI.get(LTEXTUIIDX.MAINHOME_I_TOTAL) + " : " + gold;
	}

	[Fact]
	public void RankingRowsFromTheLoginReply()
	{
		using (GameHost host = new GameHost())
		{
			// A heart went to Bobby 3,600 - 3,725 s ago: the next one in 1h 2m.
			host.Server.Accounts["demo01"].HeartSent["demo02"] = DateTime.Now.AddSeconds(125);
			// The heart time is set before login so the login reply already carries it.
			Login(host, "demo01");

			Assert.Equal("no1_p", SpriteName(Row + "0/Button_UserInfo/Sprite_Num0"));
			Assert.Equal("Alice", Text(Row + "0/Button_UserInfo/Label_Nick"));
			Assert.Equal("152.300", Text(Row + "0/Button_UserInfo/Label_Score"));
			// Row 0 is the logged-in player's own row: half-transparent background and no take
			// button.
			Assert.Equal(0.5f, Find(Row + "0/Button_UserInfo/Background").GetComponent<UISlicedSprite>().color.a);
			Assert.False(Shown(Row + "0/Button_Take"));

			Assert.Equal("no2_p", SpriteName(Row + "1/Button_UserInfo/Sprite_Num0"));
			Assert.Equal("Bobby", Text(Row + "1/Button_UserInfo/Label_Nick"));
			Assert.Equal("98.700", Text(Row + "1/Button_UserInfo/Label_Score"));
			Assert.False(Find(Row + "1/Button_Take").GetComponent<UIButton>().isEnabled);
			Assert.Equal("1h 2m", Text(Row + "1/Button_Take/Label_HeartTime"));
			// The 125 s set above is 2 min 5 s. After login, a few seconds of that remain above
			// the 1h 2m mark, so 6 simulated seconds bring the countdown under it.
			Engine.Run(6f);
			Assert.Equal("1h 1m", Text(Row + "1/Button_Take/Label_HeartTime"));

			Assert.Equal("Here are some hearts!", Text(Row + "2/Button_UserInfo/Label_Nick"));
			Assert.Equal("Welcome gift", Text(Row + "3/Button_UserInfo/Label_Nick"));
			Assert.Equal("heart_plus", SpriteName(Row + "3/Button_Take/Background"));
			Assert.True(Find(Row + "3/Button_Take").GetComponent<UIButton>().isEnabled);
			Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART) + " 5", Text(Home + "Label_Heart"));

			// Bobby passes Alice and a gift is taken: the redrawn first row, Alice's own before, is
			// Bobby's now and shows his heart.
			host.Server.Accounts["demo02"].BestScore = 200000;
			// The raised score is set before the take. The ranking the client redraws after taking
			// the gift already holds the new order.
			Click(Row + "3/Button_Take");
			host.Until(() => Text(Row + "0/Button_UserInfo/Label_Nick") == "Bobby", "the redrawn rows");
			// After the redraw the player's row moves to index 1 and loses its take button, while
			// the row now at 0 gains one.
			Assert.True(Shown(Row + "0/Button_Take/Background"));
			Assert.False(Shown(Row + "1/Button_Take"));

			// A link row taps again after it has shown the info message.
			MainHomeRankingInfoItem item = Find(Row + "0").GetComponent<MainHomeRankingInfoItem>();
			item.SetLinkFriendInfo(FriendLinkKind.InfoMessage);
			Assert.False(NGUIHost.Click(Find(Row + "0/Button_LinkFriend")));
			item.SetLinkFriendInfo(FriendLinkKind.Invite);
			Assert.True(NGUIHost.Click(Find(Row + "0/Button_LinkFriend")));
		}
	}

	[Fact]
	public void BoostersGoIntoThreeSlotsAndTheTotalFollows()
	{
		using (GameHost host = new GameHost())
		{
			Login(host, "demo01");
			OpenPicker(host);
			Assert.Equal("item_feverbomb", SpriteName(Pick + "Item0/Sprite"));
			Assert.Equal("300", Text(Pick + "Item0/Label_Cost"));
			Assert.Equal(Total("0"), Text(Pick + "Label_TotalGold"));

			Click(Pick + "Item3");
			Click(Pick + "Item2");
			Click(Pick + "Item0");
			// The three slots fill left to right in tap order: Item3 (800), Item2 (500), Item0
			// (300), giving 1.600.
			Click(Pick + "Item1");      // no slot left
			Assert.Equal("item_fever", SpriteName(Pick + "Slot0/Sprite"));
			Assert.Equal("item_time", SpriteName(Pick + "Slot1/Sprite"));
			Assert.Equal("item_feverbomb", SpriteName(Pick + "Slot2/Sprite"));
			Assert.Equal(Total("1.600"), Text(Pick + "Label_TotalGold"));
			Assert.Equal("CID0001", MainHomeSelectItem.Instance.GetSlotItemInfo(2).szCODE);

			Click(Pick + "Item2");      // a second tap takes it out
			// Removing Item2 (500) and Slot0's item (800) leaves only the 300 booster. It stays in
			// slot 2, so the emptied slots 0 and 1 show item_back and are not filled from the
			// right.
			Click(Pick + "Slot0");
			Assert.Equal("item_back", SpriteName(Pick + "Slot0/Sprite"));
			Assert.Equal("item_back", SpriteName(Pick + "Slot1/Sprite"));
			Assert.Equal(Total("300"), Text(Pick + "Label_TotalGold"));
		}
	}

	[Fact]
	public void ABoosterTappedBeforeTheListHasComeIsNotTaken()
	{
		using (GameHost host = new GameHost())
		{
			Login(host, "demo01");
			// Replacing handler 4071 with one that does nothing means that request gets no reply.
			// The picker then stays without its list while it is tapped.
			host.Server.Handlers[4071] = (c, b) => { };
			Click(Home + "Button_Start");
			// Tapped at once after Start, with no wait, so nothing from the server has been drawn
			// yet.
			Click(Pick + "Item0");
			Assert.Equal("item_back", SpriteName(Pick + "Slot0/Sprite"));
		}
	}

	[Fact]
	public void MemberRoundFromHomeWithABoosterEndsBackHomeWithTheNewFigures()
	{
		using (GameHost host = new GameHost())
		{
			Login(host, "demo02");
			Account me = host.Server.Accounts["demo02"];
			OpenPicker(host);
			Click(Pick + "Item3");
			Click(Pick + "Button_GameStart");
			// Picking Item3 before the start is what is expected to put the round into fever from
			// the beginning, which the sound check detects.
			host.Until(() => Application.loadedLevelName == "GamePlay" && GameSound.Instance != null
			                 && GameSound.Instance.isPlaying(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM), "the round in fever");
			Assert.Equal(2, me.Hearts);
			// Starting the round costs one heart, and the 800-coin booster comes off demo02's
			// 5,000 coins.
			Assert.Equal(5000 - 800, me.Coins);

			// 70 simulated seconds let the round run on. Until then waits for the result dialog's
			// OK button.
			Engine.Run(70f);
			host.Until(() => Shown("UIRoot/PANEL_MAIN/DLG_RESULT/B_OK"), "the result");
			// By the time the result shows, the server holds no open round for demo02.
			Assert.False(host.Server.Rounds.ContainsKey("demo02"));
			Click("UIRoot/PANEL_MAIN/DLG_RESULT/B_OK");
			host.Until(() => Application.loadedLevelName == "SCMainHome"
			                 && Text(Home + "Label_Heart") == LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART) + " 2", "home with the new hearts");
			// The coin label shows 4.200 (5,000 less 800), so the round itself changed no coins.
			Assert.Equal("4.200", Text("UIRoot/PANEL_LayerTop/Label_Coin"));
			// Bobby's third heart has been charging (8 minutes a heart) since the server started.
			Assert.Matches("^(8:00|7:[0-5][0-9])$", Text(Home + "Label_HeartTime"));
		}
	}
}

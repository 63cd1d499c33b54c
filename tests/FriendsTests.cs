using System.Collections.Generic;
using GameServerStub;
using UnityEngine;
using Xunit;
using static GameHost;

// The friends screen (SCFriends): Facebook invites with their reward tiers, the invite rows, and
// finding a friend by nickname, against the Facebook and server stand-ins.
public class FriendsTests
{
	const string Invite = "UIRoot/PANEL_Invite";
	const string Search = "UIRoot/PANEL_FindFriend";
	/// <summary>
	/// The scroll message's label, where both errors and notices show up.
	/// </summary>
	const string Scroll = "UIRoot/PANEL_ScrollMessage/Window/Label_Msg";

	// Logs in as demo01 and goes to the friends screen by the bottom bar. The Facebook user has three
	// friends.
	static Account ToFriends(GameHost host, string fbUser, params string[] picked)
	{
		// An empty user id makes the Facebook sign-in fail, as
		// FailedFacebookSignInLeavesThePanelClosed relies on.
		FB.StandInUserId = fbUser;
		FB.StandInFriends.Clear();
		foreach (string id in new[] { "fb201", "fb202", "fb203" })
			FB.StandInFriends.Add(new KeyValuePair<string, string>(id, "Friend " + id));
		// These are the ids the picker hands back; none picked acts as a cancel
		// (CancelledPickerChangesNothing).
		FB.StandInPicked.Clear();
		FB.StandInPicked.AddRange(picked);
		FB.SentRequests.Clear();
		host.Start();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Type("UIRoot/PANEL_Login/Input_ID", "demo01");
		Type("UIRoot/PANEL_Login/Input_PW", "demo01pw");
		Click("UIRoot/PANEL_Login/Button_OK");
		host.Until(() => Application.loadedLevelName == "SCMainHome", "the home scene");
		Click("UIRoot/PANEL_LayerBottom/Button_Friends");
		host.Until(() => Shown("UIRoot/Button_FindFriend"), "the friends screen");
		return host.Server.Accounts["demo01"];
	}

	// The first click signs in to Facebook, the second opens the panel; then the tiers arrive.
	static void OpenInvite(GameHost host)
	{
		Click("UIRoot/Button_Invite");
		Click("UIRoot/Button_Invite");
		// Tier 0's count reading "10" is the sign that the tiers arrived from the server.
		host.Until(() => Shown(Invite) && Text(Invite + "/Tier0/Label_Count") == "10", "the reward tiers");
	}

	static bool Checked(int tier)
	{
		// An enabled check sprite marks a tier as reached.
		return Find(Invite + "/Tier" + tier + "/Sprite_Check").GetComponent<UISprite>().enabled;
	}

	[Fact]
	public void InvitingTwoFriendsCountsThemAndCollectsTheTierReached()
	{
		using (GameHost host = new GameHost())
		{
			Account me = ToFriends(host, "fb100", "fb201", "fb202");
			// Eight earlier invites plus the two picked make 10, the count shown for tier 0, so
			// this invite reaches the first tier and no further.
			me.InvitedFacebookIds.AddRange(new[] { "fb1", "fb2", "fb3", "fb4", "fb5", "fb6", "fb7", "fb8" });
			OpenInvite(host);
			Assert.Equal(new[] { "30", "50", "100" }, new[] { Text(Invite + "/Tier1/Label_Count"), Text(Invite + "/Tier2/Label_Count"), Text(Invite + "/Tier3/Label_Count") });
			Assert.False(Checked(0));

			Click(Invite + "/Button_Facebook");
			// The panel's refresh flag turns 1 once the reward address answers "0".
			host.Until(() => PANEL_Invite.Instance.GetNeedRefresh() == 1, "the reward address's \"0\"");

			Assert.Equal("2", Text(Invite + "/Label_InviteCnt"));
			Assert.Equal(2, me.ReportedInviteCount);
			Assert.Equal(new[] { "fb201", "fb202" }, FB.SentRequests[FB.SentRequests.Count - 1].Value);
			Assert.Equal(10, me.InvitedFacebookIds.Count);
			Assert.Equal(250010L, me.GameMoney);

			Click(Invite + "/Button_Cancel");
			Click("UIRoot/Button_Invite");
			// Reopening the panel reads the tiers again: with 10 invites, tier 0 is checked and
			// tier 1 (30) is not.
			host.Until(() => Checked(0), "the first tier checked");
			Assert.False(Checked(1));
		}
	}

	[Fact]
	public void CancelledPickerChangesNothing()
	{
		using (GameHost host = new GameHost())
		{
			Account me = ToFriends(host, "fb100");
			OpenInvite(host);

			Click(Invite + "/Button_Facebook");
			// There is no state to wait for, so the engine runs for a fixed two seconds before
			// checking that nothing changed.
			Engine.Run(2f);

			Assert.Equal("0", Text(Invite + "/Label_InviteCnt"));
			Assert.Empty(FB.SentRequests);
			Assert.Empty(me.InvitedFacebookIds);
			Assert.Equal(0, PANEL_Invite.Instance.GetNeedRefresh());
		}
	}

	[Fact]
	public void RewardAddressDownShowsTheWebPageError()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, "fb100", "fb201");
			OpenInvite(host);
			// The server stops only after the panel is open, so only the reward request fails.
			host.Server.Stop();

			Click(Invite + "/Button_Facebook");
			host.Until(() => Shown(Scroll), "the scroll message");

			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_WEBPAGE_ERROR), Text(Scroll));
			Assert.Equal(0, PANEL_Invite.Instance.GetNeedRefresh());
		}
	}

	[Fact]
	public void FailedFacebookSignInLeavesThePanelClosed()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, string.Empty);
			Click("UIRoot/Button_Invite");
			Click("UIRoot/Button_Invite");
			Engine.Run(1f);

			Assert.False(FB.IsLoggedIn);
			Assert.False(Shown(Invite));
		}
	}

	[Fact]
	public void FindingANicknameShowsOneRowPerMatch()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, "fb100");
			// "BOB" in capitals should find both "Bobby" and the added "Bobcat", so the match
			// ignores case.
			host.Server.AddAccount("demo03", "demo03pw", "Bobcat");
			Click("UIRoot/Button_FindFriend");
			Type(Search + "/Input_NickName", "BOB");
			Click(Search + "/Button_Find");
			host.Until(() => PANEL_FindFriend.Instance.ugRoot.GetComponentsInChildren<FindFriendItem>().Length > 0, "the result rows");

			FindFriendItem[] rows = PANEL_FindFriend.Instance.ugRoot.GetComponentsInChildren<FindFriendItem>();
			Assert.Equal(new[] { "Bobby", "Bobcat" }, System.Array.ConvertAll(rows, r => r.ulNick.text));
			// One friend type for the rows: Bobcat is no friend, so no row is marked as one.
			Assert.All(rows, r => Assert.False(r.usOnGame.enabled));
			Assert.False(Shown(Scroll));
		}
	}

	[Fact]
	public void FindingAnUnknownNicknameShowsNotFound()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, "fb100");
			Click("UIRoot/Button_FindFriend");
			Type(Search + "/Input_NickName", "Zed");
			Click(Search + "/Button_Find");
			host.Until(() => Shown(Scroll), "the scroll message");

			Assert.Equal(LTEXTUI.get(LTEXTUIIDX.FIND_FAIL), Text(Scroll));
			Assert.Empty(PANEL_FindFriend.Instance.ugRoot.GetComponentsInChildren<FindFriendItem>());
		}
	}

	[Fact]
	public void FindWithAnExpiredLoginShowsTheServersRefusal()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, "fb100");
			// With no sessions left, the server treats this login as expired.
			host.Server.Sessions.Clear();
			Click("UIRoot/Button_FindFriend");
			Type(Search + "/Input_NickName", "Bob");
			Click(Search + "/Button_Find");
			host.Until(() => Shown("UIRoot/PANEL_MsgBox/Window"), "the message box");

			Assert.Contains("expired", Text("UIRoot/PANEL_MsgBox/Window/Label_Msg"));
		}
	}

	// The invite panel's rows, once the friends are read.
	static List<GameObject> Rows(GameHost host)
	{
		// Passing true includes inactive rows; three rows means all three friends were read.
		host.Until(() => PANEL_Invite.Instance.gridFaceBook.GetComponentsInChildren<InviteFaceBookItem>(true).Length == 3, "the friend rows");
		return new List<InviteFaceBookItem>(PANEL_Invite.Instance.gridFaceBook.GetComponentsInChildren<InviteFaceBookItem>(true)).ConvertAll(r => r.gameObject);
	}

	[Fact]
	public void SelectingRowsCountsTheSelectionSelectAllTogglesAndNoneSendsNothing()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, "fb100");
			OpenInvite(host);
			List<GameObject> rows = Rows(host);
			// SELECT_FACEBOOK_INFO_2 reads for one selected row and INFO_1 for more: clicking row
			// 0 gives one, row 1 gives more, and row 1 again unselects it and gives one.
			string one = LTEXTUI.get(LTEXTUIIDX.SELECT_FACEBOOK_INFO_2), more = LTEXTUI.get(LTEXTUIIDX.SELECT_FACEBOOK_INFO_1);

			Assert.True(NGUIHost.Click(rows[0]));
			Assert.Equal(one, Text(Invite + "/Label_SelectInfo"));
			Assert.True(NGUIHost.Click(rows[1]));
			Assert.Equal(more, Text(Invite + "/Label_SelectInfo"));
			Assert.True(NGUIHost.Click(rows[1]));
			Assert.Equal(one, Text(Invite + "/Label_SelectInfo"));
			Assert.False(rows[1].GetComponent<InviteFaceBookItem>().isSelected());

			// The first Select All ticks every row; the second clears them all, so the Send after
			// it has nobody and sends nothing.
			Click(Invite + "/Button_SelectAll");
			Assert.All(rows, r => Assert.True(r.GetComponent<InviteFaceBookItem>().sprSelect.enabled));
			Assert.Equal(more, Text(Invite + "/Label_SelectInfo"));
			Click(Invite + "/Button_SelectAll");
			Assert.All(rows, r => Assert.False(r.GetComponent<InviteFaceBookItem>().isSelected()));
			Click(Invite + "/Button_Send");
			Assert.Empty(FB.SentRequests);
		}
	}

	[Fact]
	public void TheSignedInUsersFriendsAreListedAndTheTickedOnesInvited()
	{
		using (GameHost host = new GameHost())
		{
			ToFriends(host, "fb100");
			OpenInvite(host);
			List<GameObject> rows = Rows(host);
			// Each row's lbID label shows the friend's name, here "Friend " plus the id.
			Assert.Equal(new[] { "Friend fb201", "Friend fb202", "Friend fb203" }, rows.ConvertAll(r => r.GetComponent<InviteFaceBookItem>().lbID.text));
			NGUIHost.Click(rows[1]);
			NGUIHost.Click(rows[2]);

			Click(Invite + "/Button_Send");

			// The last request carries gPTBuffer.FACEBOOKmsg and the ids of the ticked rows 1 and
			// 2, in row order.
			KeyValuePair<string, string[]> sent = FB.SentRequests[FB.SentRequests.Count - 1];
			Assert.Equal(gPTBuffer.FACEBOOKmsg, sent.Key);
			Assert.Equal(new[] { "fb202", "fb203" }, sent.Value);
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.SENT_INVITE_MESSAGE), Text(Scroll));
		}
	}
}

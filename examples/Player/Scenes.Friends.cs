// The host example's scene table: the friends screen (SCFriends) with the lobby bars, the Facebook
// invite panel and the find-a-friend panel, and the invite panel as home holds it.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	/// <summary>
	/// Builds the friends screen on the lobby-bars root that BarsOnly returns for
	/// FriendsSocketProcess. InvitePanel then hangs the invite panel, the Facebook session service
	/// and the scroll message from that root. The find-a-friend panel and its row prefab come next,
	/// and last the two buttons that reach the panels through PanelOpener. InviteFromHome reuses
	/// InvitePanel on home's existing UIRoot, so the invite panel is wired the same way on both
	/// screens.
	/// </summary>
	static void SCFriends()
	{
		GameObject root = BarsOnly<FriendsSocketProcess>();
		InvitePanel(root);

		PANEL_FindFriend find = Add<PANEL_FindFriend>(root, "PANEL_FindFriend");
		find.sprWScreen = Sprite(find.gameObject, "Sprite_WScreen", "white");
		find.ulTitle = Label(find.gameObject, "Label_Title");
		find.uiNickName = Input(find.gameObject, "Input_NickName");
		// Button is given no caption, so it adds no label of its own; the Label call adds the
		// single "Label" child whose UILabel the panel field holds.
		find.ulBtnFind = Label(Button(find.gameObject, "Button_Find", find.gameObject, "OnFind"), "Label");
		find.ulBtnCancel = Label(Button(find.gameObject, "Button_Cancel", find.gameObject, "OnCancel"), "Label");
		find.ugRoot = Add<UIGrid>(find.gameObject, "Grid");
		find.ugRoot.arrangement = UIGrid.Arrangement.Vertical;
		// The row is built under a prefab root from Engine.CreatePrefab rather than under the
		// panel, and the panel takes it as pfITEM.
		FindFriendItem item = Add<FindFriendItem>(Engine.CreatePrefab("FindFriendItem"), "Item");
		item.utPhoto = Add<UITexture>(item.gameObject, "Texture_Photo");
		item.ulNick = Label(item.gameObject, "Label_Nick");
		item.usOnGame = Sprite(item.gameObject, "Sprite_OnGame", "icon_friend");
		find.pfITEM = item.gameObject;

		// With no target, the message's OnInvite or OnFindFriend is a method of the PanelOpener
		// added to this same button.
		Button(root, "Button_Invite", null, "OnInvite", "Invite").AddComponent<PanelOpener>();
		Button(root, "Button_FindFriend", null, "OnFindFriend", "Find a friend").AddComponent<PanelOpener>();
	}

	// Home's invite button and panel (SCMainHome calls this after its own objects).
	static void InviteFromHome()
	{
		// This looks up the root by its name, so SCMainHome must already have made an object named
		// "UIRoot" before it calls this.
		GameObject root = GameObject.Find("UIRoot");
		InvitePanel(root);
		Button(root, "Button_Invite", null, "OnInvite", "Invite").AddComponent<PanelOpener>();
	}

	// The invite panel with its four reward tiers and friend rows, the Facebook session service (its
	// steps timed by the AniTickMgr) and the scroll message.
	static void InvitePanel(GameObject root)
	{
		// The AniTickMgr has no parent, so it sits at the top of the scene rather than under the
		// UI root.
		Add<AniTickMgr>(null, "AniTickMgr");
		FacebookAddressManager fb = Add<FacebookAddressManager>(root, "FacebookAddressManager");
		fb.ulDebugMessage = Label(fb.gameObject, "Label_Debug");

		PANEL_ScrollMessage scroll = Add<PANEL_ScrollMessage>(root, "PANEL_ScrollMessage");
		scroll.goWindow = Obj(scroll.gameObject, "Window");
		scroll.ulMsg = Label(scroll.goWindow, "Label_Msg");

		PANEL_Invite invite = Add<PANEL_Invite>(root, "PANEL_Invite");
		invite.panel = invite.gameObject.AddComponent<UIPanel>();
		invite.gameObject.AddComponent<Animation>().clipNames.Add("ShowPopup");
		invite.lbSelectInfo = Label(invite.gameObject, "Label_SelectInfo");
		invite.ulInviteCnt = Label(invite.gameObject, "Label_InviteCnt");
		// The array's length, 4, matches the loop below, which fills Tier0 to Tier3 in order, so
		// resultItems[i] is the object named "Tier" + i.
		invite.resultItems = new FacebookFriendInviteItem[4];
		for (int i = 0; i < 4; i++)
		{
			FacebookFriendInviteItem tier = Add<FacebookFriendInviteItem>(invite.gameObject, "Tier" + i);
			tier.lbCount = Label(tier.gameObject, "Label_Count");
			tier.lbPoint = Label(tier.gameObject, "Label_Point");
			tier.sprCoin = Sprite(tier.gameObject, "Sprite_Coin", "icon_coin");
			tier.sprAlien = Sprite(tier.gameObject, "Sprite_Alien", "icon_alien");
			tier.sprCheck = Sprite(tier.gameObject, "Sprite_Check", "check_On");
			// The check sprite is created with the name "check_On" but starts disabled.
			tier.sprCheck.enabled = false;
			invite.resultItems[i] = tier;
		}
		// Each of these buttons is made without a caption, so the field gets the one label added
		// here; Send is given its caption directly and has no field.
		invite.lbFacebook = Label(Button(invite.gameObject, "Button_Facebook", invite.gameObject, "CreateFacebookFriends"), "Label");
		invite.lbSelectAll = Label(Button(invite.gameObject, "Button_SelectAll", invite.gameObject, "OnSelectAll"), "Label");
		Button(invite.gameObject, "Button_Send", invite.gameObject, "OnSend", "Send");
		invite.lbBtnCancle = Label(Button(invite.gameObject, "Button_Cancel", invite.gameObject, "OnClose"), "Label");

		GameObject list = Obj(invite.gameObject, "FaceBookList");
		invite.panelFaceBookList = list.AddComponent<UIPanel>();
		invite.gridFaceBook = Add<UIGrid>(list, "Grid");
		invite.gridFaceBook.arrangement = UIGrid.Arrangement.Vertical;
		// Each row is a button with no target, calling OnSelectedItem; the InviteFaceBookItem on
		// the same object holds the row's name label, photo and select sprite.
		GameObject row = Button(Engine.CreatePrefab("InviteFaceBookItem"), "Item", null, "OnSelectedItem");
		InviteFaceBookItem friend = row.AddComponent<InviteFaceBookItem>();
		friend.lbID = Label(row, "Label_ID");
		friend.texPhoto = Add<UITexture>(row, "Texture_Photo");
		friend.sprSelect = Sprite(row, "Sprite_Select", "check_On");
		invite.pfFacebookITEM = row;
	}
}

// The host example's scene table: the my-info screen (SCMyInfo), the top and bottom bars of the lobby
// scenes, the Android bridge object, and the lobby scenes whose own screen code is not in the tree
// (SCNews, SCOption, SCStore), which hold the bars only; SCOtherGames is in Scenes.OtherGames.cs.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void RegisterMyInfo()
	{
		Engine.RegisterScene("SCMyInfo", SCMyInfo);
		Engine.RegisterScene("SCNews", () => BarsOnly<NewsSocketProcess>());
		Engine.RegisterScene("SCOption", () => BarsOnly<OptionSocketProcess>());
		Engine.RegisterScene("SCOtherGames", SCOtherGames);
		Engine.RegisterScene("SCStore", SCStore);
	}

	// The Android bridge: the device calls back this object by its name (UnitySendMessage).
	static void Bridge()
	{
		Add<JavaCallTest>(null, "JavaCallTest");
	}

	// A lobby scene's System object: its socket process and the photo downloader.
	static GameObject LobbySystem<T>() where T : Component
	{
		GameObject system = Obj(null, "System");
		system.AddComponent<T>();
		system.AddComponent<AvtDownloader>();
		return system;
	}

	// The top bar: cash, coins, level and experience, "buy cash" and "buy coins".
	static void TopBar(GameObject root)
	{
		PANEL_LayerTop top = Add<PANEL_LayerTop>(root, "PANEL_LayerTop");
		top.ulCash = Label(top.gameObject, "Label_Cash");
		top.ulCoin = Label(top.gameObject, "Label_Coin");
		top.ulLevel = Label(top.gameObject, "Label_Level");
		top.ulExp = Label(top.gameObject, "Label_Exp");
		top.ussExpBar = Add<UISlicedSprite>(top.gameObject, "Sprite_ExpBar");
		top.ussExpBar.spriteName = "exp_bar";
		Button(top.gameObject, "Button_BuyCash", top.gameObject, "OnBuyCash", "+");
		Button(top.gameObject, "Button_BuyCoin", top.gameObject, "OnBuyCoin", "+");
	}

	// The bottom bar: notice, other games, my info, friends, options, and the badges.
	static void BottomBar(GameObject root)
	{
		PANEL_LayerBottom bottom = Add<PANEL_LayerBottom>(root, "PANEL_LayerBottom");
		GameObject go = bottom.gameObject;
		bottom.ulBtnNotice = Label(Button(go, "Button_Notice", go, "OnNotice"), "Label");
		bottom.ulBtnGames = Label(Button(go, "Button_Games", go, "OnGames"), "Label");
		bottom.ulBtnMyInfo = Label(Button(go, "Button_MyInfo", go, "OnMyInfo"), "Label");
		bottom.ulBtnFriends = Label(Button(go, "Button_Friends", go, "OnFriends"), "Label");
		bottom.ulBtnOption = Label(Button(go, "Button_Option", go, "OnOption"), "Label");
		bottom.usFriendMessageCount = Sprite(go, "Sprite_FriendMessageCount", "badge");
		bottom.ulFriendMessageCount = Label(bottom.usFriendMessageCount.gameObject, "Label_Count");
		bottom.usNoticeNew = Sprite(go, "Sprite_NoticeNew", "new");
		bottom.usGamesNew = Sprite(go, "Sprite_GamesNew", "new");
	}

	// What every lobby scene holds: the web shop's cash and the country code on its System object,
	// the top and bottom bars, and the bridge.
	static void LobbyBars(GameObject system, GameObject root)
	{
		system.AddComponent<webShop>();
		system.AddComponent<webContryCode>();
		TopBar(root);
		BottomBar(root);
		Bridge();
	}

	// A lobby scene's common part: its System (socket process, photo downloader), the UIRoot with its
	// panels, the bars and the bridge. A scene with its own screen adds it under the root returned.
	static GameObject BarsOnly<T>() where T : Component
	{
		GameObject system = LobbySystem<T>();
		GameObject root = UIRootWithPanels();
		LobbyBars(system, root);
		return root;
	}

	// The store opens at the tab that StoreInterface.StoreOpenMode names.
	static void SCStore()
	{
		GameObject root = BarsOnly<StoreSocketProcess>();
		StoreInterface store = Add<StoreInterface>(root, "PANEL_Store");
		store.goCashTab = Obj(store.gameObject, "Tab_Cash");
		Label(store.goCashTab, "Label", "Cash");
		store.goCoinTab = Obj(store.gameObject, "Tab_Coin");
		Label(store.goCoinTab, "Label", "Coins");
	}

	// A button with the child sliced sprite whose name MyInfoInterface sets, and its label.
	static UIButton SpriteButton(GameObject parent, string name, GameObject target, string func, out UILabel label)
	{
		GameObject go = Button(parent, name, target, func);
		Add<UISlicedSprite>(go, "Background").spriteName = "button_yellow";
		label = Label(go, "Label");
		return go.GetComponent<UIButton>();
	}

	static void SCMyInfo()
	{
		GameObject root = BarsOnly<MyInfoSocketProcess>();

		MyInfoInterface my = Add<MyInfoInterface>(root, "PANEL_MyInfo");
		GameObject go = my.gameObject;
		my.ulSceneTitle = Label(go, "Label_Title");
		my.ulMyID = Label(go, "Label_ID");
		my.ulMyLevel = Label(go, "Label_Level");
		my.usLevelExpBarGnd = Add<UISlicedSprite>(go, "Sprite_ExpBarGnd");
		my.usLevelExpBarGnd.spriteName = "exp_gnd";
		my.usLevelExpBar = Add<UISlicedSprite>(go, "Sprite_ExpBar");
		my.usLevelExpBar.spriteName = "exp_bar";
		my.ulBestScore = Label(go, "Label_BestScore");
		my.ulMyCash = Label(go, "Label_Cash");
		my.usCashMark = Sprite(go, "Sprite_CashMark", "icon_cash");
		my.uiMyMsg = Input(go, "Input_MyMsg");
		my.utMyPhoto = Add<UITexture>(go, "Texture_MyPhoto");
		my.utTakePhoto = Add<UITexture>(go, "Texture_TakePhoto");
		my.utTakePhoto.gameObject.AddComponent<PicPlane>();
		my.matDefult = new Material((Shader)null);
		my.matDefult.name = "matDefault";
		my.ulStatus = Label(go, "Label_Status");
		my.ubRegistration = SpriteButton(go, "Button_Registration", go, "OnRegistration", out my.ulBtnRegistration);
		my.ulBtnLinkage = Label(Button(go, "Button_Linkage", go, "OnLinkage"), "Label");
		my.ubEditEmail = SpriteButton(go, "Button_EditEmail", go, "OnEditEmail", out my.ulBtnEditEmail);
		my.ubEditPw = SpriteButton(go, "Button_EditPW", go, "OnEditPassword", out my.ulBtnEditPW);
		my.ulMsgTitle = Label(go, "Label_MsgTitle");
		GameObject msgSwitch = Button(go, "Button_MsgSwitch", go, "OnMessageSwitch");
		my.ussMsgStatus = Add<UISlicedSprite>(msgSwitch, "Background");
		my.ulMsgStatus = Label(msgSwitch, "Label");
		my.ulAddFriendsTitle = Label(go, "Label_AddFriendsTitle");
		GameObject inviteSwitch = Button(go, "Button_InviteSwitch", go, "OnInviteSwitch");
		my.ussInviteStatus = Add<UISlicedSprite>(inviteSwitch, "Background");
		my.ulInviteStatus = Label(inviteSwitch, "Label");
		my.ubLogout = SpriteButton(go, "Button_Logout", go, "OnLogout", out my.ulLogoutText);
		Button(go, "Button_Back", go, "OnBack", "Back");

		my.upWarning = Add<UIPanel>(go, "PANEL_Warning");
		GameObject warning = my.upWarning.gameObject;
		my.ulWarningTitle = Label(warning, "Label_Title");
		my.ulWarningMsg = Label(warning, "Label_Msg");
		my.ulWarningBtnTakePic = Label(Button(warning, "Button_TakePhoto", go, "OnCallCamera"), "Label");
		my.ulWarningBtnTakeAlbum = Label(Button(warning, "Button_TakeAlbum", go, "OnCallAlbum"), "Label");
		my.ulWarningBtnCancel = Label(Button(warning, "Button_Cancel", go, "OnWarningClose"), "Label");

		PANChangePW changePW = Add<PANChangePW>(root, "PANEL_ChangePW");
		changePW.goWindow = Obj(changePW.gameObject, "Window");
		Label(changePW.goWindow, "Label_Title", "Change password");
		Button(changePW.goWindow, "Button_Close", changePW.gameObject, "OnClose", "Close");
		changePW.goWindow.SetActive(false);

		PANEL_Linkage linkage = Add<PANEL_Linkage>(root, "PANEL_Linkage");
		linkage.goWindow = Obj(linkage.gameObject, "Window");
		linkage.ulFacebookId = Label(linkage.goWindow, "Label_FacebookId");
		Button(linkage.goWindow, "Button_Close", linkage.gameObject, "OnClose", "Close");
		linkage.goWindow.SetActive(false);
	}
}

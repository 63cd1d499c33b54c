// The host example's scene table: which GameObjects with which components each scene holds, with the
// public fields and children the scripts read wired as the Unity scenes wire them.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	/// <summary>
	/// Maps each scene name to the method that builds it; RegisterMyInfo adds SCMyInfo, SCNews,
	/// SCOption, SCOtherGames and SCStore.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("SCLogin", SCLogin);
		Engine.RegisterScene("SCMainHome", SCMainHome);
		Engine.RegisterScene("GamePlay", GamePlay);
		Engine.RegisterScene("SCFriends", SCFriends);
		Engine.RegisterScene("SCProfile", SCProfile);
		RegisterMyInfo();
	}

	// The message box and the loading overlay that every scene holds.
	static GameObject UIRootWithPanels()
	{
		GameObject root = Obj(null, "UIRoot");
		root.AddComponent<UIRoot>();

		PANMsgBox msgBox = Add<PANMsgBox>(root, "PANEL_MsgBox");
		msgBox.goWindow = Obj(msgBox.gameObject, "Window");
		msgBox.ulTitle = Label(msgBox.goWindow, "Label_Title");
		msgBox.ulMsg = Label(msgBox.goWindow, "Label_Msg");
		Button(msgBox.goWindow, "Button_OK", msgBox.gameObject, "OnOK", "OK");

		PANLoading loading = Add<PANLoading>(root, "PANEL_Loading");
		loading.goWindow = Obj(loading.gameObject, "Window");
		loading.ulInfo = Label(loading.goWindow, "Label_Info");
		return root;
	}

	static void SCLogin()
	{
		// The login scene builds its own System object instead of calling LobbySystem, so it gets
		// none of the lobby's top and bottom bars.
		GameObject system = Obj(null, "System");
		system.AddComponent<SystemSetEnviroment>();
		system.AddComponent<webServerSet>();
		system.AddComponent<webVersion>();
		system.AddComponent<webAppInfos>();
		system.AddComponent<webSMSSignup>();
		system.AddComponent<webInviteMsg>();
		system.AddComponent<ServerSetProcess>();
		system.AddComponent<SOUND>();
		system.AddComponent<SoundBGM>();
		// AniTickMgr's Awake sets its static Instance, so the scripts that go through Instance
		// reach this component.
		system.AddComponent<AniTickMgr>();

		GameObject root = UIRootWithPanels();

		PANLogin login = Add<PANLogin>(root, "PANEL_Login");
		login.uiID = Input(login.gameObject, "Input_ID");
		login.uiPW = Input(login.gameObject, "Input_PW", true);
		Button(login.gameObject, "Button_OK", login.gameObject, "OnOK", "OK");
		// Adds webJoin to this System object, puts the join button on the login panel, and adds
		// the register panel under the same root.
		RegisterForm(system, root, login);

		PANEL_QAReconnect reconnect = Add<PANEL_QAReconnect>(root, "PANEL_QAReconnect");
		reconnect.goWindow = Obj(reconnect.gameObject, "Window");
		Button(reconnect.goWindow, "Button_Yes", reconnect.gameObject, "OnYes", "Yes");
		Button(reconnect.goWindow, "Button_No", reconnect.gameObject, "OnNo", "No");
		// The reconnect window starts hidden.
		reconnect.goWindow.SetActive(false);

		// Created with no parent, so it sits outside the UIRoot.
		DonDestoryObj version = Add<DonDestoryObj>(null, "Version");
		version.ultest = Label(version.gameObject, "Label");
		Bridge();
	}

	static void SCMainHome()
	{
		// BarsOnly returns the root only after the System object, the panels, the bars and the
		// bridge are built. MainHome then adds the home screen's panels under that root.
		GameObject root = BarsOnly<MainHomeSocketProcess>();
		MainHome(root);
		InviteFromHome();
	}
}

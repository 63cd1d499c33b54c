// Test helper: the server stand-in on loopback and the engine stand-in with the Player's scene table,
// started fresh for each test, as a user starts the program.
using System;
using System.IO;
using GameServerStub;
using UnityEngine;
using Xunit;

public class GameHost : IDisposable
{
	public readonly GameServer Server = new GameServer();

	public GameHost()
	{
		Engine.Reset();
		Engine.Paced = false;
		Engine.Platform = RuntimePlatform.WindowsPlayer;
		Engine.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		// The game's own statics that a new process would start with.
		webServerSet.runCount = 0;
		ServerSetProcess.bChecked = false;
		gPTBuffer.SMSmsg = gPTBuffer.EMAILmsg = gPTBuffer.EMAILtitle = gPTBuffer.FACEBOOKmsg = string.Empty;
		gPTBuffer.INFO_CONNECT = null;
		PANEL_Invite.nFBInviteCount = 0;
		FB.Logout();
		FBUserManager.Instance = new FBUserManager();
		FBUserManager.myInfo = new FBUserInfo();
		gPTBuffer._bIsJoinRoom = false;
		gPTBuffer.QueueSceneName = new string[] { string.Empty, "SCLogin" };
		gPTBuffer.countryCode = string.Empty;
		gPTBuffer.myCashMoney = 0;
		gPTBuffer.bFacebookLogin = false;
		MyInfoInterface.MYINFO = null;
		gPTBuffer.GameStartInfo = null;
		MainHomeSelectItem.INFO = null;
		StoreAppleIAP.eIABStep = IAB_STEP.NONE;
		GoogleIABEventListener.IABEvent = IAB_EVENT.EVTANIA_RECEIPT_DENIED;
		Scenes.Register();
	}

	// Starts the server stand-in (after the test has set it up) and loads the first scene.
	public void Start(string scene = "SCLogin")
	{
		Server.Start();
		Engine.WebPort = Server.WebPort;
		Engine.SocketPort = Server.SocketPort;
		Engine.LoadFirstScene(scene);
	}

	public void Until(Func<bool> condition, string what)
	{
		Assert.True(Engine.RunUntil(condition, 10f), "timed out waiting for " + what);
	}

	public static GameObject Find(string path)
	{
		GameObject go = GameObject.Find(path);
		Assert.True(go != null, "no active " + path);
		return go;
	}

	public static void Click(string path)
	{
		Assert.True(NGUIHost.Click(Find(path)), "could not click " + path);
		Engine.Frame();
	}

	public static void Type(string path, string text)
	{
		NGUIHost.Type(Find(path), text);
	}

	public static bool Shown(string path)
	{
		return GameObject.Find(path) != null;
	}

	public static string Text(string path)
	{
		return Find(path).GetComponent<UILabel>().text;
	}

	// Game code that threw under the engine (printed and swallowed there, as Unity does) fails the test.
	public void Dispose()
	{
		Exception[] thrown;
		lock (Engine.Exceptions) thrown = Engine.Exceptions.ToArray();
		GameSocket.End();
		Server.Stop();
		Engine.Reset();
		Assert.True(thrown.Length == 0, "game code threw:\n" + string.Join("\n", (object[])thrown));
	}
}

using UnityEngine;
using Xunit;
using static GameHost;

// The start-up gate (SCLogin: server state, app infos, version, invite texts) and login.
public class StartupTests
{
	const string MsgBox = "UIRoot/PANEL_MsgBox/Window";

	[Fact]
	public void UpServerFetchesTextsAndFreesTheLoginForm()
	{
		using (GameHost host = new GameHost())
		{
			host.Start();
			// The Facebook text being set marks the end of the text fetch, so the other texts can
			// be compared right after.
			host.Until(() => gPTBuffer.FACEBOOKmsg.Length > 0 && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");

			Assert.Equal(host.Server.InviteSMS, gPTBuffer.SMSmsg);
			Assert.Equal(host.Server.InviteEmailTitle, gPTBuffer.EMAILtitle);
			Assert.Equal(host.Server.InviteEmailBody, gPTBuffer.EMAILmsg);
			Assert.Equal(host.Server.InviteFacebook, gPTBuffer.FACEBOOKmsg);
			Assert.Equal("join &lt;U&gt; &lt;P&gt; &lt;E&gt;", gPTBuffer.SMS_for_Signup);
			Assert.False(Shown(MsgBox));
			Assert.True(ServerSetProcess.bChecked);
		}
	}

	[Fact]
	public void MaintenanceShowsTheServersMessageAndOkQuits()
	{
		using (GameHost host = new GameHost())
		{
			// State 1 stands for maintenance here; the server's own message is shown unchanged.
			host.Server.ServerState = 1;
			host.Server.ServerMessage = "Back at noon";
			host.Start();
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal("Back at noon", Text(MsgBox + "/Label_Msg"));
			Click(MsgBox + "/Button_OK");
			Assert.True(Engine.QuitRequested);
		}
	}

	[Fact]
	public void OutdatedOffersTheStoreAddressAndQuits()
	{
		using (GameHost host = new GameHost())
		{
			// An answer of "N" to the version check makes the client report an outdated version.
			host.Server.VersionAnswer = "N";
			host.Start();
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.T_DIS_VERSION), Text(MsgBox + "/Label_Msg"));
			Click(MsgBox + "/Button_OK");
			// OK opens the app store page once before quitting.
			Assert.Equal(new[] { "market://details?id=com.example.blockpuzzle" }, Engine.OpenedUrls.ToArray());
			Assert.True(Engine.QuitRequested);
		}
	}

	[Fact]
	public void NoServerShowsCantJoinAndOkQuits()
	{
		using (GameHost host = new GameHost())
		{
			host.Start();
			// The server is stopped right after Start, so the gate's requests fail.
			host.Server.Stop();
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR), Text(MsgBox + "/Label_Msg"));
			Click(MsgBox + "/Button_OK");
			Assert.True(Engine.QuitRequested);
		}
	}

	[Fact]
	public void MissingInviteTextShowsCantJoinAndOkQuits()
	{
		using (GameHost host = new GameHost())
		{
			// One missing invite text is enough to fail the gate, and the loading window is closed
			// again.
			host.Server.InviteSMS = null;
			host.Start();
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.False(Shown("UIRoot/PANEL_Loading/Window"));
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR), Text(MsgBox + "/Label_Msg"));
			Click(MsgBox + "/Button_OK");
			Assert.True(Engine.QuitRequested);
		}
	}

	static void LogIn(GameHost host, string id, string pwd, System.Action afterStart = null)
	{
		host.Start();
		if (afterStart != null)
			afterStart();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Type("UIRoot/PANEL_Login/Input_ID", id);
		Type("UIRoot/PANEL_Login/Input_PW", pwd);
		Click("UIRoot/PANEL_Login/Button_OK");
	}

	[Fact]
	public void LoginLoadsHomeWithTheProfileTheServerSent()
	{
		using (GameHost host = new GameHost())
		{
			LogIn(host, "demo01", "demo01pw");
			host.Until(() => Application.loadedLevelName == "SCMainHome", "the home scene");

			R_INFO_CONNECTREQ info = gPTBuffer.INFO_CONNECT;
			// The 64-bit balance is put together from its high and low halves, giving 250,000.
			Assert.Equal(250000L, gPTBuffer.__INT64(info.stMYINFO.nGAMEMONEY_H, info.stMYINFO.nGAMEMONEY_L));
			Assert.Equal(3, info.stMYLEVEL.nCURLEVEL);
			Assert.Contains(info.lRANKLIST, r => r.szNICK == "Bobby");
			Assert.Equal(2, info.lGIFTLIST.Count);
			Assert.Equal("demo01", gPTBuffer.szLoginID);
		}
	}

	[Fact]
	public void WrongPasswordShowsTheServersMessageAndKeepsTheForm()
	{
		using (GameHost host = new GameHost())
		{
			LogIn(host, "demo01", "wrong1pw");
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.NotEqual(string.Empty, Text(MsgBox + "/Label_Msg"));
			Assert.Equal("SCLogin", Application.loadedLevelName);
			// A refused login leaves the connect info null and the scene on SCLogin.
			Assert.Null(gPTBuffer.INFO_CONNECT);
			Assert.True(Shown("UIRoot/PANEL_Login/Button_OK"));
		}
	}

	[Fact]
	public void GameSocketDownShowsCantJoinAndFreesTheForm()
	{
		using (GameHost host = new GameHost())
		{
			// Binding a listener to port 0 and stopping it at once gives a port that nothing
			// listens on.
			System.Net.Sockets.TcpListener closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			closed.Start();
			int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
			closed.Stop();
			// The port is swapped after Start, so start-up still reaches the server while the game
			// socket connection fails.
			LogIn(host, "demo01", "demo01pw", () => Engine.SocketPort = port);
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR), Text(MsgBox + "/Label_Msg"));
			Assert.False(Shown("UIRoot/PANEL_Loading/Window"));
			Assert.Equal("SCLogin", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ShortIdIsRefusedBeforeAnythingIsSent()
	{
		using (GameHost host = new GameHost())
		{
			LogIn(host, "abc", "demo01pw");

			// No wait is needed: the id check fails at once on the client, and no web login was
			// started.
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID), Text(MsgBox + "/Label_Msg"));
			Assert.Equal(0, PANLogin.Instance._nWebLogin);
		}
	}
}

using System.Linq;
using UnityEngine;
using Xunit;
using static GameHost;

// The Android bridge (JavaCallTest) on the device stand-in (examples/Player/Device.cs): push
// registration, the web view's pages calling back, sister games.
public class DeviceTests
{
	const string Bottom = "UIRoot/PANEL_LayerBottom";

	// On Android, logs in as demo01 and waits for home.
	static void Home(GameHost host)
	{
		Engine.Platform = RuntimePlatform.Android;
		host.Start();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Type("UIRoot/PANEL_Login/Input_ID", "demo01");
		Type("UIRoot/PANEL_Login/Input_PW", "demo01pw");
		Click("UIRoot/PANEL_Login/Button_OK");
		host.Until(() => Application.loadedLevelName == "SCMainHome" && !Shown("UIRoot/PANEL_Loading/Window"), "home");
	}

	// The page open in the web view calls back the bridge.
	static void PageCalls(string msg)
	{
		AndroidJavaObject.UnitySendMessage("JavaCallTest", "CallFromJS", msg);
		Engine.Frame();
	}

	static string LastJavaCall()
	{
		AndroidJavaObject.CallRecord r = AndroidJavaObject.Calls.Last();
		return r.methodName + "(" + string.Join(",", r.args) + ")";
	}

	[Fact]
	public void PushRegistrationIsSentToTheServer()
	{
		using (GameHost host = new GameHost())
		{
			new Device { PushId = "REG-7f3a" }.Install();
			Home(host);

			JavaCallTest.Instance.RegPushMsg(true);
			host.Until(() => host.Server.Accounts["demo01"].PushDeviceId == "REG-7f3a", "the registration at the server");
			Assert.Equal("REG-7f3a", gPTBuffer.szPushDeviceId);
		}
	}

	[Fact]
	public void AWebPagesCallbackGoesToTheScenesFacebookIdConnection()
	{
		using (GameHost host = new GameHost())
		{
			Engine.Platform = RuntimePlatform.Android;
			host.Server.Sessions["fb-session"] = "demo01";
			host.Start();
			host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");

			// SCLogin: the Facebook login page hands over the account and its session.
			PageCalls("demo01|fb-session");
			host.Until(() => Application.loadedLevelName == "SCMainHome" && !Shown("UIRoot/PANEL_Loading/Window"), "home");
			Assert.True(gPTBuffer.bFacebookLogin);

			// SCMainHome: the PP-card page (buying cash in the home country).
			Click("UIRoot/PANEL_LayerTop/Button_BuyCash");
			Assert.Contains("/req_ppcard_public?userid=demo01", LastJavaCall());
			PageCalls("fb-1001");
			Assert.Equal("fb-1001", MainHomeRankingInfo.Instance.szFacebookId);
			Assert.Equal("closeWebClient(close)", LastJavaCall());

			// SCMyInfo: the change-e-mail page.
			Click(Bottom + "/Button_MyInfo");
			host.Until(() => Application.loadedLevelName == "SCMyInfo" && !Shown("UIRoot/PANEL_Loading/Window"), "my info");
			Click("UIRoot/PANEL_MyInfo/Button_EditEmail");
			Assert.Contains("/req_change_email?userid=demo01", LastJavaCall());
			PageCalls("fb-2002");
			Assert.Equal("fb-2002", Text("UIRoot/PANEL_Linkage/Window/Label_FacebookId"));

			// Elsewhere a receipt code counts only while a receipt is awaited, which only this test sets.
			Click(Bottom + "/Button_Option");
			host.Until(() => Application.loadedLevelName == "SCOption", "options");
			PageCalls("0");
			Assert.Equal(IAB_EVENT.EVTANIA_RECEIPT_DENIED, GoogleIABEventListener.IABEvent);
			StoreAppleIAP.eIABStep = IAB_STEP.EVTANIA_RECEIPT_VALID_WAIT;
			PageCalls("0");
			Assert.Equal(IAB_EVENT.EVTANIA_RECEIPT_ACCEPTED, GoogleIABEventListener.IABEvent);
		}
	}

	[Fact]
	public void ASisterGameNotInstalledOpensItsMarketAddress()
	{
		using (GameHost host = new GameHost())
		{
			new Device().Install();
			Home(host);
			Click(Bottom + "/Button_Games");
			host.Until(() => Application.loadedLevelName == "SCOtherGames", "the other games");

			Click("UIRoot/PANEL_OtherGames/Icon_Maubinh");
			JavaCallTest.Instance.OpenOtherApp("13");
			Engine.Frame();
			Assert.Equal(new[] { "market://details?id=com.Ixrinor.Maubinh", "market://search?q=pname:com.Ixrinor.Maubinh" },
			             Engine.OpenedUrls.ToArray());
		}
	}
}

using System.IO;
using System.Linq;
using GameServerStub;
using UnityEngine;
using Xunit;
using static GameHost;

// The my-info screen (SCMyInfo), the bottom bar's scene changes, the photo upload, logout, and the top
// bar's cash and "buy" paths.
public class MyInfoTests
{
	/// <summary>
	/// The shared message box; its Label_Msg and Label_Title are read after errors and results.
	/// </summary>
	const string MsgBox = "UIRoot/PANEL_MsgBox/Window";
	const string My = "UIRoot/PANEL_MyInfo";
	const string Bottom = "UIRoot/PANEL_LayerBottom";
	const string Top = "UIRoot/PANEL_LayerTop";

	// Logs in as demo01 and waits for home with the web shop's cash in the top bar.
	static void Home(GameHost host, RuntimePlatform platform = RuntimePlatform.WindowsPlayer, string country = "ID")
	{
		// Both the platform and the country are set before Start so the start-up and login already
		// see them.
		Engine.Platform = platform;
		host.Server.CountryCode = country;
		host.Start();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Type("UIRoot/PANEL_Login/Input_ID", "demo01");
		Type("UIRoot/PANEL_Login/Input_PW", "demo01pw");
		Click("UIRoot/PANEL_Login/Button_OK");
		// Waiting on a non-empty country code and the cash label makes sure the country reply and
		// the cash figure have both arrived before any test step.
		host.Until(() => Application.loadedLevelName == "SCMainHome" && gPTBuffer.countryCode.Length > 0
		                 && Text(Top + "/Label_Cash") == "250.000", "home with its cash");
	}

	// The name of the texture a UITexture shows: the address it was downloaded from, or the default's.
	static string Photo(string path)
	{
		Texture t = Find(path).GetComponent<UITexture>().mainTexture;
		// An empty string stands for no texture, so callers' Contains and EndsWith checks fail
		// rather than throw while the photo is still loading.
		return t == null ? string.Empty : t.name;
	}

	static void Goto(GameHost host, string button, string scene)
	{
		Click(Bottom + "/" + button);
		// The scene name alone is not enough: the loading window must also be hidden before
		// controls of the new scene are clicked.
		host.Until(() => Application.loadedLevelName == scene && !Shown("UIRoot/PANEL_Loading/Window"), scene);
	}

	[Fact]
	public void MyPageShowsWhatTheServerHolds()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			Goto(host, "Button_MyInfo", "SCMyInfo");

			Assert.Equal("Alice", Text(My + "/Label_ID"));
			Assert.Equal("Lv. 3", Text(My + "/Label_Level"));
			Assert.EndsWith(" : 152.300", Text(My + "/Label_BestScore"));
			Assert.Equal("250.000", Text(My + "/Label_Cash"));
			Assert.Equal("Popping blocks", Find(My + "/Input_MyMsg").GetComponent<UIInput>().text);
			Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_OFF), Text(My + "/Button_MsgSwitch/Label"));
			// 3,500 points in level 3 (3,000 to 6,000): the bar is 14 + 16 wide.
			Assert.Equal(30f, Find(My + "/Sprite_ExpBar").transform.localScale.x);
		}
	}

	[Fact]
	public void OptionsAreSavedOnLeavingAndReadBack()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			Goto(host, "Button_MyInfo", "SCMyInfo");
			Click(My + "/Button_MsgSwitch");
			// Two taps from the OFF seen above put the message switch at the state saved as 2 and
			// shown as FRIEND. One tap on the invite switch gives 1, shown as ON.
			Click(My + "/Button_MsgSwitch");
			Click(My + "/Button_InviteSwitch");
			Type(My + "/Input_MyMsg", "Out for lunch");
			// The options reach the server on leaving the scene; the server's account is read only
			// after home has loaded.
			Click(My + "/Button_Back");
			host.Until(() => Application.loadedLevelName == "SCMainHome", "home");

			Account a = host.Server.Accounts["demo01"];
			Assert.Equal(2, a.RecMsg);
			Assert.Equal(1, a.RecInviteFriend);
			Assert.Equal("Out for lunch", a.StatusMsg);

			Goto(host, "Button_MyInfo", "SCMyInfo");
			Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_FRIEND), Text(My + "/Button_MsgSwitch/Label"));
			Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_ON), Text(My + "/Button_InviteSwitch/Label"));
			Assert.Equal("Out for lunch", Find(My + "/Input_MyMsg").GetComponent<UIInput>().text);
		}
	}

	[Fact]
	public void BottomBarLeavesForEachSceneAndShowsTheBadge()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			// demo01 starts with a badge count of 2, and the count is expected to be the same
			// after the round of scene changes below.
			Assert.Equal("2", Text(Bottom + "/Sprite_FriendMessageCount/Label_Count"));

			Goto(host, "Button_Notice", "SCNews");
			// Tapping the button of the scene already shown loads nothing. The scene stays SCNews
			// and the last scene recorded is still home.
			Click(Bottom + "/Button_Notice");
			Assert.Equal("SCNews", Application.loadedLevelName);
			Assert.Equal("SCMainHome", gPTBuffer.LastSceneName());
			Goto(host, "Button_Option", "SCOption");
			Goto(host, "Button_MyInfo", "SCMyInfo");
			Click(My + "/Button_InviteSwitch");
			// From my info the options are saved before the next scene loads.
			Goto(host, "Button_Games", "SCOtherGames");
			Assert.Equal(1, host.Server.Accounts["demo01"].RecInviteFriend);
			Assert.Equal("2", Text(Bottom + "/Sprite_FriendMessageCount/Label_Count"));
		}
	}

	[Fact]
	public void PhotoFromTheAlbumIsUploadedAndWaitsForApproval()
	{
		using (GameHost host = new GameHost())
		{
			string file = Path.Combine(Path.GetTempPath(), "album-" + System.Guid.NewGuid().ToString("N") + ".png");
			// 600 bytes of the repeating 0 to 255 pattern, so the server's copy can be compared
			// byte for byte.
			byte[] picture = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();
			File.WriteAllBytes(file, picture);
			Home(host, RuntimePlatform.Android);
			Goto(host, "Button_MyInfo", "SCMyInfo");

			Click(My + "/Button_Registration");
			Click(My + "/PANEL_Warning/Button_TakeAlbum");
			// The picker call carries the login id as its first argument.
			Assert.Contains(AndroidJavaObject.Calls, c => c.methodName == "GetPictureUri" && (string)c.args[0] == "demo01");
			// The device hands the picked picture back.
			Find("JavaCallTest").SendMessage("SetPicturePath", "file://" + file);
			// The upload is done once the message box shows and the photo texture has been
			// replaced by one whose name holds the login id.
			host.Until(() => Shown(MsgBox) && Photo(My + "/Texture_TakePhoto").Contains("demo01_"), "the upload");

			Account a = host.Server.Accounts["demo01"];
			// After an upload the server keeps the new file as the pending photo with wait state
			// 2. The status label then reads "waiting to be approved".
			Assert.Equal(2, a.PhotoWaitState);
			Assert.Equal(picture, host.Server.PhotoFiles[a.PendingPhoto]);
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.AVATAR_MSG_UPLOADOK), Text(MsgBox + "/Label_Msg"));
			Assert.Equal(LTEXTUI.get(LTEXTUIIDX.AVATAR_T_WAIT_APPROVED), Text(My + "/Label_Status"));
			File.Delete(file);
		}
	}

	[Fact]
	public void OnPcThePhotoButtonStaysDisabled()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			Goto(host, "Button_MyInfo", "SCMyInfo");

			// On the default Windows platform the photo button does not accept the click, and no
			// warning panel opens.
			Assert.False(NGUIHost.Click(Find(My + "/Button_Registration")));
			Assert.False(Shown(My + "/PANEL_Warning"));
		}
	}

	[Fact]
	public void LogoutReturnsToLogin()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			Goto(host, "Button_MyInfo", "SCMyInfo");
			Click(My + "/Button_Logout");
			host.Until(() => Application.loadedLevelName == "SCLogin", "the login scene");

			Assert.True(Shown("UIRoot/PANEL_Login/Button_OK"));
		}
	}

	// National (ID) or PC: the web shop's balance, read afresh when arriving from the store.
	// Overseas mobile: the login's game money.
	[Theory]
	[InlineData(RuntimePlatform.WindowsPlayer, "US", "300.000")]
	[InlineData(RuntimePlatform.Android, "US", "250.000")]
	public void TopBarCashFollowsTheCountryAndPlatformRule(RuntimePlatform platform, string country, string shown)
	{
		using (GameHost host = new GameHost())
		{
			Home(host, platform, country);
			// The balance changes on the server after login. Only a client that reads it again
			// shows 300.000; the Android run keeps the 250.000 from the login.
			host.Server.Accounts["demo01"].GameMoney = 300000;
			Click(Top + "/Button_BuyCoin");
			host.Until(() => Application.loadedLevelName == "SCStore", "the store");
			Assert.True(Shown("UIRoot/PANEL_Store/Tab_Coin"));
			// The coin button opens the store on its coin tab.
			Assert.False(Shown("UIRoot/PANEL_Store/Tab_Cash"));
			Goto(host, "Button_Notice", "SCNews");

			host.Until(() => Text(Top + "/Label_Cash") == shown, "the cash " + shown);
		}
	}

	[Fact]
	public void BuyCashTakesThePathOfThePlatformAndCountry()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			// Windows with the default country ID gets only the "smartphone only" message; nothing
			// is opened.
			Click(Top + "/Button_BuyCash");
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_ONLY_SMARTPHONE), Text(MsgBox + "/Label_Msg"));
		}
		using (GameHost host = new GameHost())
		{
			Home(host, RuntimePlatform.WindowsPlayer, "US");
			Click(Top + "/Button_BuyCash");
			// Windows with country US opens exactly one payment address in the browser, with the
			// login id in its query.
			Assert.Equal(new[] { "http://www.payments.example/id_payment/payment.asp?payment_value=UnoPay&payment_code=userid=demo01" }, Engine.OpenedUrls.ToArray());
		}
		using (GameHost host = new GameHost())
		{
			Home(host, RuntimePlatform.Android);
			Click(Top + "/Button_BuyCash");
			// Android with the default country hands the client the server's REQ_PPCARD_PUBLIC
			// address, with the login id and a game number appended.
			Assert.Contains(AndroidJavaObject.Calls, c => c.methodName == "openWebClient"
			                && (string)c.args[0] == host.Server.UrlOf(WEBURL.REQ_PPCARD_PUBLIC) + "?userid=demo01&gameno=30");
		}
		using (GameHost host = new GameHost())
		{
			Home(host, RuntimePlatform.Android, "US");
			Click(Top + "/Button_BuyCash");
			// Android with country US goes to the store scene on its cash tab instead.
			host.Until(() => Application.loadedLevelName == "SCStore", "the store");
			Assert.True(Shown("UIRoot/PANEL_Store/Tab_Cash"));
		}
	}

	[Theory]
	[InlineData(3, "AVATAR_T_MINITITLE_PHOTOUPLOAD", "demo01_ok.png")]
	[InlineData(4, "AVATAR_T_REJECTED", "DefaultPhoto_1")]
	public void PhotoApprovalStateIsShownAsTheServerHoldsIt(int state, string status, string myPhoto)
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			Account a = host.Server.Accounts["demo01"];
			a.PhotoWaitState = state;
			// The pending file name is set in both cases but never expected on screen. Only the
			// approved photo of state 3 or the default photo of state 4 is expected.
			a.PendingPhoto = "demo01_no.png";
			if (state == 3)
				a.Photo = "demo01_ok.png";
			host.Server.PhotoFiles["demo01_ok.png"] = new byte[] { 1, 2, 3 };
			Goto(host, "Button_MyInfo", "SCMyInfo");

			// The status key arrives as the enum member's name and is parsed into LTEXTUIIDX
			// before the text is looked up.
			Assert.Equal(LTEXTUI.get((LTEXTUIIDX)System.Enum.Parse(typeof(LTEXTUIIDX), status)), Text(My + "/Label_Status"));
			host.Until(() => Photo(My + "/Texture_MyPhoto").EndsWith(myPhoto), "my photo");
		}
	}

	[Fact]
	public void ExpiredLoginIsRefusedWithTheServersMessage()
	{
		using (GameHost host = new GameHost())
		{
			Home(host);
			Goto(host, "Button_MyInfo", "SCMyInfo");
			// Clearing the sessions under the server's Lock makes the client's next request count
			// as expired.
			lock (host.Server.Lock)
				host.Server.Sessions.Clear();
			Click(My + "/Button_Back");
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal("Your login has expired. Please log in again.", Text(MsgBox + "/Label_Msg"));
			// The refusal keeps the client on my info, with the loading window closed again.
			Assert.Equal("SCMyInfo", Application.loadedLevelName);
			Assert.False(Shown("UIRoot/PANEL_Loading/Window"));
		}
	}

	[Fact]
	public void FailedUploadShowsTheErrorAndFreesThePhotoButton()
	{
		using (GameHost host = new GameHost())
		{
			string file = Path.Combine(Path.GetTempPath(), "album-" + System.Guid.NewGuid().ToString("N") + ".png");
			File.WriteAllBytes(file, new byte[300]);
			Home(host, RuntimePlatform.Android);
			Goto(host, "Button_MyInfo", "SCMyInfo");
			// The server is stopped before the picture path arrives, so the upload cannot reach
			// it.
			host.Server.Stop();
			Find("JavaCallTest").SendMessage("SetPicturePath", "file://" + file);
			host.Until(() => Shown(MsgBox), "the message box");

			Assert.Equal("Upload FAIL", Text(MsgBox + "/Label_Title"));
			// After the failure the photo button is enabled again.
			Assert.True(Find(My + "/Button_Registration").GetComponent<UIButton>().isEnabled);
			File.Delete(file);
		}
	}
}

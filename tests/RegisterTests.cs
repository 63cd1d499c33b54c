using System.Linq;
using UnityEngine;
using Xunit;
using static GameHost;

// Registration (SCLogin's register panel): by the e-mail form through the register address, and by SMS.
public class RegisterTests
{
	const string MsgBox = "UIRoot/PANEL_MsgBox/Window";
	const string Reg = "UIRoot/PANEL_Register";

	// The start-up gate, then the login panel's join button.
	static void Open(GameHost host)
	{
		// Start-up must finish before the join button is clicked; Until waits for that.
		host.Start();
		host.Until(() => ServerSetProcess.bChecked && !Shown("UIRoot/PANEL_Loading/Window"), "the start-up gate");
		Click("UIRoot/PANEL_Login/Button_Join");
	}

	static void Fill(string id, string pwd, string confirm, string email)
	{
		Type(Reg + "/Input_ID", id);
		Type(Reg + "/Input_PW", pwd);
		Type(Reg + "/Input_PWConfirm", confirm);
		Type(Reg + "/Input_Email", email);
	}

	// The password is typed at login as it was at registration, in mixed case.
	[Fact]
	public void AcceptedRegistrationFillsTheLoginFormAndTheTypedPasswordLogsIn()
	{
		using (GameHost host = new GameHost())
		{
			Open(host);
			Fill("Carol77", "Secret99", "Secret99", "carol@example.com");
			Click(Reg + "/Button_OK");
			host.Until(() => Shown(MsgBox), "the result");

			// Result 0 is the accepted message; the panel closes and the login id field is filled
			// with the id in lower case.
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_0), Text(MsgBox + "/Label_Msg"));
			Assert.False(Shown(Reg));
			Assert.Equal("carol77", Find("UIRoot/PANEL_Login/Input_ID").GetComponent<UIInput>().text);
			Click(MsgBox + "/Button_OK");
			// The password is typed by hand: only the id field is checked as filled.
			Type("UIRoot/PANEL_Login/Input_PW", "Secret99");
			Click("UIRoot/PANEL_Login/Button_OK");
			host.Until(() => Application.loadedLevelName == "SCMainHome", "the home scene");
			Assert.Equal("carol77", gPTBuffer.szLoginID);
			Assert.Equal("carol@example.com", host.Server.Accounts["carol77"].Email);
		}
	}

	[Fact]
	public void TakenIdIsRefused()
	{
		using (GameHost host = new GameHost())
		{
			Open(host);
			Fill("demo01", "secret99", "secret99", "new@example.com");
			Click(Reg + "/Button_OK");
			host.Until(() => Shown(MsgBox), "the result");

			// The refused id keeps the panel open, and the existing account's password is left as
			// it was.
			Assert.Equal(LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_100), Text(MsgBox + "/Label_Msg"));
			Assert.True(Shown(Reg));
			Assert.Equal("demo01pw", host.Server.Accounts["demo01"].Password);
		}
	}

	[Fact]
	public void InputErrorsShowTheirMessageAndSendNothing()
	{
		// Each case breaks one rule while the fields before it are valid, so the message shows
		// which check fired first.
		var cases = new[]
		{
			new { id = "", pwd = "", confirm = "", email = "", msg = LTEXTMSGIDX.REGISTER_ERR_INPUT_NONE },
			new { id = "abc", pwd = "secret99", confirm = "secret99", email = "a@b.com", msg = LTEXTMSGIDX.REGISTER_ERR_INPUT_ID },
			new { id = "carol77", pwd = "se cret", confirm = "se cret", email = "a@b.com", msg = LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD },
			new { id = "carol77", pwd = "secret99", confirm = "secret98", email = "a@b.com", msg = LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM },
			new { id = "carol77", pwd = "secret99", confirm = "secret99", email = "carol@example", msg = LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL },
		};
		using (GameHost host = new GameHost())
		{
			Open(host);
			// All cases run in one host; the message box is dismissed after each so the next click
			// on OK is not blocked by it.
			foreach (var c in cases)
			{
				Fill(c.id, c.pwd, c.confirm, c.email);
				Click(Reg + "/Button_OK");

				Assert.Equal(LTEXTMSG.get(c.msg), Text(MsgBox + "/Label_Msg"));
				// JoinStart stays false, so none of these cases started a request.
				Assert.False(webJoin.Instance.JoinStart, "sent: " + c.id + " " + c.email);
				Click(MsgBox + "/Button_OK");
			}
		}
	}

	// The phone sends the template filled in; the server signs the account up from it.
	[Fact]
	public void SmsSignupReachesTheServerAndTheAccountLogsIn()
	{
		using (GameHost host = new GameHost())
		{
			Engine.Platform = RuntimePlatform.Android;
			new Device { SmsCenter = host.Server.ReceiveSms }.Install();
			// The placeholders arrive HTML-escaped and the client is expected to fill them in
			// anyway.
			host.Server.SMSSignupTemplate = "signup &lt;U&gt; &lt;P&gt; &lt;E&gt; now";
			Open(host);
			// The confirm field differs in case from the password, yet this path still sends the
			// message.
			Fill("Dave88", "Secret77", "secret77", "dave@example.com");
			Click(Reg + "/Button_SMS");

			AndroidJavaObject.CallRecord sms = AndroidJavaObject.Calls.Single(r => r.methodName == "runSMS");
			// The id and the password both go out in lower case, in the order id, password,
			// e-mail; Single also checks that runSMS was called exactly once.
			Assert.Equal("signup dave88 secret77 dave@example.com now", (string)sms.args[0]);
			Assert.Equal("dave@example.com", host.Server.Accounts["dave88"].Email);
			// OK is clicked with nothing typed, so reaching home shows the login form was already
			// filled in after the SMS signup.
			Click("UIRoot/PANEL_Login/Button_OK");
			host.Until(() => Application.loadedLevelName == "SCMainHome", "the home scene");
		}
	}
}

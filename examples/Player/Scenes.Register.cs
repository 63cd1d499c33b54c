// The host example's scene table: the register panel in SCLogin (PANRegister, its web call webJoin on
// the System object) and the login panel's join button that opens it.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void RegisterForm(GameObject system, GameObject root, PANLogin login)
	{
		system.AddComponent<webJoin>();
		Button(login.gameObject, "Button_Join", login.gameObject, "OnJoin", LTEXTUI.get(LTEXTUIIDX.LOGIN_B_JOIN));

		PANRegister reg = Add<PANRegister>(root, "PANEL_Register");
		GameObject go = reg.gameObject;
		reg.sprWScreen = Sprite(go, "Sprite_WScreen", "white");
		reg.ulTitle = Label(go, "Label_Title");
		reg.ulId = Label(go, "Label_ID");
		reg._scEditID = SubmitInput(go, "Input_ID", false, "OnIDSUBMIT");
		reg.ulPwd = Label(go, "Label_PW");
		reg._scEditPWD = SubmitInput(go, "Input_PW", true, "OnPWDSUBMIT");
		reg.ulPwdConfirm = Label(go, "Label_PWConfirm");
		reg._scEditPWDConfirm = SubmitInput(go, "Input_PWConfirm", true, "OnPWDCONFIRMSUBMIT");
		reg.ulEmail = Label(go, "Label_Email");
		reg._scEditEMAIL = SubmitInput(go, "Input_Email", false, "OnEMAILSUBMIT");
		reg.ulEmailInfo = Label(go, "Label_EmailInfo");
		reg.ulbOk = Label(Button(go, "Button_OK", go, "OnRegister"), "Label");
		Button(go, "Button_SMS", go, "OnRegisterSMS", "SMS");
		reg.ulbCancel = Label(Button(go, "Button_Cancel", go, "OnClose"), "Label");
	}

	// An input whose Enter key sends func to the panel.
	static UIInput SubmitInput(GameObject panel, string name, bool isPassword, string func)
	{
		UIInput input = Input(panel, name, isPassword);
		input.eventReceiver = panel;
		input.functionName = func;
		return input;
	}
}

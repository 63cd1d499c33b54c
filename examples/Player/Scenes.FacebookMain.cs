// The host example's scene table: the Facebook profile and phone-book screen (FacebookMain). The code
// calls it the profile scene and nothing in the game loads it, so it is named SCProfile here and
// reached with the Player's --scene option.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void SCProfile()
	{
		GameObject system = Obj(null, "System");
		system.AddComponent<AniTickMgr>();
		system.AddComponent<FBPictureManager>();

		GameObject root = UIRootWithPanels();
		FacebookMain main = Add<FacebookMain>(root, "FacebookMain");
		GameObject go = main.gameObject;
		main.ulMyName = Label(go, "Label_MyName");
		main.utMyPhoto = Add<UITexture>(go, "Texture_MyPhoto");
		main.ulMessage = Label(go, "Label_Message");
		main.ulDebug = Label(go, "Label_Debug");
		main.uiPostMsg = Input(go, "Input_PostMsg");
		main.uiInviteMsg = Input(go, "Input_InviteMsg");
		Button(go, "Button_Post", go, "OnPostMsg", "Post");
		Button(go, "Button_Invite", go, "OnInviteMsg", "Invite");
		Button(go, "Button_PhoneBook", go, "OnGetPhoneDB", "Phone book");
		Button(go, "Button_Login", go, "FB_login", "Login");
		Button(go, "Button_Logout", go, "FB_logout", "Logout");
		main.upFriends = Add<UIGrid>(go, "Grid_Friends");
		main.upFriends.arrangement = UIGrid.Arrangement.Vertical;
		main.upPhoneBooks = Add<UIGrid>(go, "Grid_PhoneBook");
		main.upPhoneBooks.arrangement = UIGrid.Arrangement.Vertical;

		// A friend or contact row: NAME comes first, as OnSelectFriend reads the row's first label.
		GameObject row = Button(Engine.CreatePrefab("FriendItem"), "Item", null, "OnSelectFriend");
		Label(row, "NAME");
		Label(row, "TEL");
		Add<UITexture>(row, "Texture_Picture");
		main.pfFriendItem = row;
		Bridge();
	}
}

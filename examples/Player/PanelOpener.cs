// The host example's stand-in for the screen buttons whose scripts are not in the tree: the friends
// screen's "invite" and "find a friend" buttons, and home's invite button, call the panels' public
// entry points as PANEL_Invite and PANEL_FindFriend expect their callers to (the panels hide
// themselves at Start, so a button message cannot reach them). The invite button also has the
// Facebook session service sign in and read the friends, whom the invite panel lists.
using UnityEngine;

public class PanelOpener : MonoBehaviour
{
	void OnInvite()
	{
		FacebookAddressManager.Instance.AutoCheckForLogin();
		PANEL_Invite.Instance.FBLogin();
	}

	void OnFindFriend()
	{
		PANEL_FindFriend.Instance.EnableWindow(true);
	}
}

using UnityEngine;

/// <summary>
/// One row of the find-a-friend results: the player's photo and nickname, and a mark when the
/// search says the player is already a friend in the game.
/// </summary>
public class FindFriendItem : MonoBehaviour
{
	public UITexture	utPhoto;
	public UILabel		ulNick;
	public UISprite		usOnGame;

	public void UpdateInfo(stINFO_LISTPROFILE profile, stINFO_FRIENDTYPE friendType)
	{
		ulNick.text = profile.szNICK;
		usOnGame.enabled = (friendType.nISONGAME == 1);
		AvtDownloader.Instance.reqAvatar(false, profile.szPHOTO.Length > 0 ? true : false, false, profile.szPHOTO, null, utPhoto, 80f, 80f, false, false, profile.nSEX, true);
	}
}

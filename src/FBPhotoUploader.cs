/// <summary>
/// Photos of accounts that use their Facebook picture. bFacebookId: this account shows its
/// Facebook photo, so the my-info screen offers no upload of its own.
/// </summary>
public class FBPhotoUploader
{
	public static bool bFacebookId = false;
}

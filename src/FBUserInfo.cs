/// <summary>
/// A Facebook user as the Graph results give it: my profile (FBUserManager.myInfo) or a friend.
/// Every text is empty until read; actionMode is 1 once my id has been read.
/// </summary>
public class FBUserInfo
{
	public string	id				= string.Empty;
	public string	name			= string.Empty;
	public string	last_name		= string.Empty;
	public string	username		= string.Empty;
	public string	verified		= string.Empty;
	public string	timezone		= string.Empty;
	public string	birthday		= string.Empty;
	public string	locale			= string.Empty;
	public string	update_time		= string.Empty;
	public string	link			= string.Empty;
	public string	email			= string.Empty;
	public string	gender			= string.Empty;
	public string	hometown_id		= string.Empty;
	public string	hometown_name	= string.Empty;
	public int		actionMode		= 0;
}

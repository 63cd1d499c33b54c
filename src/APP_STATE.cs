/// <summary>
/// One app of the maker's app list, as webAppInfos reads it: the game code and its store address.
/// </summary>
public class APP_STATE
{
	public string szGameCode;
	public string szAndroidUrl;

	public APP_STATE()
	{
		szGameCode = string.Empty;
		szAndroidUrl = string.Empty;
	}
}

/// <summary>
/// The score parameters of a guest round, on the server's scale (GamePlayMgr.SetScoreInfo): 100 is
/// 10 points per block and 2 a combo rate of 0.2, the values a member round gets from the server
/// stand-in by default.
/// </summary>
public class Contents
{
	public const int APOP_SCORE		= 100;
	public const int COMBO_SCORE	= 2;
}

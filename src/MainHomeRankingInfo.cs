using UnityEngine;

/// <summary>
/// The friend ranking of the home screen. So far it keeps the Facebook id that the Facebook link
/// page (JavaCallTest.CallFromJS) linked from home, for the ranking's Facebook rows; the ranking
/// list itself is not filled yet.
/// </summary>
public class MainHomeRankingInfo : MonoBehaviour
{
	public static MainHomeRankingInfo Instance;

	public string szFacebookId = string.Empty;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Messages shorter than two characters mean the page was left.
	/// </summary>
	public void FacebookIdConnection(string szMsg)
	{
		if (szMsg.Length < 2)
			return;

		szFacebookId = szMsg;
	}
}

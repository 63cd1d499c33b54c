using UnityEngine;

/// <summary>
/// The home screen (SCMainHome). So far it shows the login's coins and level in the top bar and its
/// unread messages on the bottom bar's friends button; the ranking, gift box and boosters are not
/// filled yet.
/// </summary>
public class MainHomeInterface : MonoBehaviour
{
	public static MainHomeInterface Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// The level's progress is measured from the level's start point, as on the my-info screen.
	/// </summary>
	void Start()
	{
		R_INFO_CONNECTREQ info = gPTBuffer.INFO_CONNECT;
		PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(info.stMYINFO.nCOIN_H, info.stMYINFO.nCOIN_L));

		long lStart = gPTBuffer.__INT64(info.stMYLEVEL.nCURLVSTARTPOINT_H, info.stMYLEVEL.nCURLVSTARTPOINT_L);
		long lNow = gPTBuffer.__INT64(info.stMYLEVEL.nCURLVPOINT_H, info.stMYLEVEL.nCURLVPOINT_L);
		long lNext = gPTBuffer.__INT64(info.stMYLEVEL.nNEXTLVPOINT_H, info.stMYLEVEL.nNEXTLVPOINT_L);
		float fExp = ((float)(lNow - lStart) / (lNext - lStart)) * 100;
		PANEL_LayerTop.Instance.SetLevel(info.stMYLEVEL.nCURLEVEL, (int)fExp);

		PANEL_LayerBottom.Instance.SetMessageCountOfFriends(info.stNOTICEINFO.nNEWMSGCNT);
	}
}

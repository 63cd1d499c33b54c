using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The home screen (SCMainHome): the login's coins and level in the top bar, its unread messages on
/// the bottom bar's friends button, the hearts (plays left), and the start: the booster picker
/// (MainHomeSelectItem), then the start request with the chosen boosters. Once a member round has
/// been started, the home asks the server for its figures again (4010) each time it opens.
/// </summary>
public class MainHomeInterface : MonoBehaviour
{
	public static MainHomeInterface Instance;

	public UILabel ulHeart;
	public UILabel ulHeartTime;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		UpdateMyInfo();

		if (gPTBuffer.GameStartInfo != null)
			MainHomeSocketProcess.Instance.PP_MainInfoReq();
	}

	/// <summary>
	/// The level's progress is measured from the level's start point, as on the my-info screen.
	/// </summary>
	public void UpdateMyInfo()
	{
		R_INFO_CONNECTREQ info = gPTBuffer.INFO_CONNECT;
		PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(info.stMYINFO.nCOIN_H, info.stMYINFO.nCOIN_L));

		long lStart = gPTBuffer.__INT64(info.stMYLEVEL.nCURLVSTARTPOINT_H, info.stMYLEVEL.nCURLVSTARTPOINT_L);
		long lNow = gPTBuffer.__INT64(info.stMYLEVEL.nCURLVPOINT_H, info.stMYLEVEL.nCURLVPOINT_L);
		long lNext = gPTBuffer.__INT64(info.stMYLEVEL.nNEXTLVPOINT_H, info.stMYLEVEL.nNEXTLVPOINT_L);
		float fExp = ((float)(lNow - lStart) / (lNext - lStart)) * 100;
		PANEL_LayerTop.Instance.SetLevel(info.stMYLEVEL.nCURLEVEL, (int)fExp);

		PANEL_LayerBottom.Instance.SetMessageCountOfFriends(info.stNOTICEINFO.nNEWMSGCNT);
		UpdateGameHeartInfo();
	}

	/// <summary>
	/// The hearts left, and "MAX" when they are full, else the server's time to the next one (m:ss).
	/// </summary>
	public void UpdateGameHeartInfo()
	{
		stINFO_NOTICEINFO notice = gPTBuffer.INFO_CONNECT.stNOTICEINFO;
		ulHeart.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART) + " " + notice.nCURGAMECNT;

		if (notice.nCURGAMECNT >= notice.nMAXGAMECNT)
			ulHeartTime.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART_MAX);
		else
			ulHeartTime.text = (notice.nCHARGETIME / 60) + ":" + (notice.nCHARGETIME % 60).ToString("00");
	}

	void OnStart()
	{
		MainHomeSelectItem.Instance.EnableWindow(true);
	}

	/// <summary>
	/// The picker's start: the start request (4073) with the codes of the boosters in the slots; its
	/// reply starts the round (MainHomeSocketProcess).
	/// </summary>
	void OnGameStart()
	{
		List<stINFO_EQUIPPLAYITEM> lItems = new List<stINFO_EQUIPPLAYITEM>();
		for (int i = 0; i < 3; ++i)
		{
			stINFO_PLAYITEM item = MainHomeSelectItem.Instance.GetSlotItemInfo(i);
			if (item == null)
				continue;

			stINFO_EQUIPPLAYITEM equip = new stINFO_EQUIPPLAYITEM();
			equip.szCODE = item.szCODE;
			lItems.Add(equip);
		}

		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		GameSocketProcess.SendGameStartReq(lItems);
	}
}

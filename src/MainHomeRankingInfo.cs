using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The friend ranking of the home screen: one MainHomeRankingInfoItem row per entry of the login's
/// ranking (gPTBuffer.INFO_CONNECT.lRANKLIST), then one per gift in its gift box (lGIFTLIST). Rows
/// are kept and reused when the list is drawn again. Each second the friends' time until the next
/// heart counts down. A row's take button sends the friend a heart, or takes the gift
/// (MainHomeSocketProcess). It also keeps the Facebook id that the Facebook link page
/// (JavaCallTest.CallFromJS) linked from home.
/// </summary>
public class MainHomeRankingInfo : MonoBehaviour
{
	public static MainHomeRankingInfo Instance;

	public string szFacebookId = string.Empty;

	public UIGrid ugRankList;
	public GameObject pfRankItem;

	List<MainHomeRankingInfoItem> listItem = new List<MainHomeRankingInfoItem>();
	float fTick = 0f;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		SetRankingList();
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

	public void SetRankingList()
	{
		R_INFO_CONNECTREQ info = gPTBuffer.INFO_CONNECT;
		int n = 0;

		for (int i = 0; i < info.lRANKLIST.Count; i++)
		{
			stINFO_RANKINFO rank = info.lRANKLIST[i];
			MainHomeRankingInfoItem item = GetItem(n++);
			item.SetUserInfo(rank);
			AvtDownloader.Instance.reqAvatar(false, rank.szPHOTO.Length > 0 ? true : false, false, rank.szPHOTO, null, item.utPhoto, 60f, 60f, false, false, rank.nSEX, true);
		}

		for (int i = 0; i < info.lGIFTLIST.Count; i++)
		{
			stINFO_GIFTBOXMSG gift = info.lGIFTLIST[i];
			MainHomeRankingInfoItem item = GetItem(n++);
			item.SetGlodBox(gift);
			AvtDownloader.Instance.reqAvatar(false, gift.szPHOTO.Length > 0 ? true : false, false, gift.szPHOTO, null, item.utPhoto, 60f, 60f, false, false, gift.nFROMSEX, true);
		}

		for (int i = n; i < listItem.Count; i++)
			listItem[i].gameObject.SetActive(false);

		ugRankList.repositionNow = true;
	}

	/// <summary>
	/// The n-th row, made from the prefab when there are fewer; its take button calls OnTake.
	/// </summary>
	MainHomeRankingInfoItem GetItem(int n)
	{
		if (n == listItem.Count)
		{
			GameObject go = NGUITools.AddChild(ugRankList.gameObject, pfRankItem);
			go.name = "Item" + n;
			MainHomeRankingInfoItem item = go.GetComponent<MainHomeRankingInfoItem>();
			item.ubmTake.target = this.gameObject;
			item.ubmTake.functionName = "OnTake";
			listItem.Add(item);
		}

		listItem[n].gameObject.SetActive(true);
		return listItem[n];
	}

	/// <summary>
	/// A heart can be sent again once the time runs out.
	/// </summary>
	void Update()
	{
		fTick += Time.deltaTime;
		if (fTick < 1f)
			return;
		fTick -= 1f;

		for (int i = 0; i < listItem.Count; i++)
		{
			if (!listItem[i].gameObject.activeSelf || listItem[i].GetBarMode() != RankingBarMode.RankingInfo)
				continue;

			stINFO_RANKINFO rank = listItem[i].GetRankingInfo();
			if (rank.nREMAININGTIME > 0)
			{
				rank.nREMAININGTIME--;
				if (rank.nREMAININGTIME == 0)
					rank.nISSENDGAMECNT = 1;
				listItem[i].RefreshHeartInfo();
			}
		}
	}

	void OnTake(GameObject go)
	{
		MainHomeRankingInfoItem item = NGUITools.FindInParents<MainHomeRankingInfoItem>(go);

		if (item.GetBarMode() == RankingBarMode.GoldBox)
			MainHomeSocketProcess.Instance.PP_GiftBoxRecReq(item.GetGoldBoxInfo());
		else
			MainHomeSocketProcess.Instance.PP_SendHeart(item.GetRankingInfo());
	}
}

// The host example's scene table: the home screen's own part of SCMainHome, wired as MainHomeInterface,
// MainHomeRankingInfo (with its row prefab MainHomeRankingInfoItem), MainHomeSelectItem and
// PANEL_CutTimeInfo read it: the hearts and the start button, the ranking grid, the booster picker
// with its start button, and the cut-time panel with its button. Laid out for 960 wide, they keep
// their place on other widths (cModifyResolution): the start button right of the centre, the ranking
// list clipped left of it, and the picker sliding in from the right edge.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	// The usage time left, in seconds, that the run supplies (--cut-time); 0: none is sent.
	public static int CutTime;

	static void MainHome(GameObject root)
	{
		MainHomeInterface home = Add<MainHomeInterface>(root, "PANEL_MainHome");
		MainHomeRankingInfo ranking = Add<MainHomeRankingInfo>(root, "PANEL_Ranking");
		GameObject go = home.gameObject;
		home.ulHeart = Label(go, "Label_Heart");
		home.ulHeartTime = Label(go, "Label_HeartTime");
		GameObject start = Button(go, "Button_Start", go, "OnStart", "Start");
		start.transform.localPosition = new Vector3(330f, -200f, 0f);
		Fit(start, ProcessingType.OnlyResolutionRevision, false);

		UIPanel list = ranking.gameObject.AddComponent<UIPanel>();
		list.clipping = UIDrawCall.Clipping.HardClip;
		list.clipRange = new Vector4(-240f, 0f, 400f, 440f);
		Fit(ranking.gameObject, ProcessingType.OnlyNguiKindsProcessing, false);
		ranking.ugRankList = Add<UIGrid>(ranking.gameObject, "Grid");
		ranking.ugRankList.arrangement = UIGrid.Arrangement.Vertical;
		ranking.pfRankItem = RankingItem();

		SelectItem(root, go);
		CutTimeInfo(root);
	}

	// One ranking row: the link prompt, the friend or gift part, and the take (heart) button whose
	// sliced sprite is the heart.
	static GameObject RankingItem()
	{
		MainHomeRankingInfoItem item = Add<MainHomeRankingInfoItem>(Engine.CreatePrefab("MainHomeRankingInfoItem"), "Item");
		GameObject row = item.gameObject;

		GameObject link = Button(row, "Button_LinkFriend", null, "");
		item.ubLinkFriend = link.GetComponent<UIButton>();
		item.ubmLinkFriend = link.GetComponent<UIButtonMessage>();
		item.ussLinkFriendGnd = Add<UISlicedSprite>(link, "Background");
		item.usLinkFriendIcon = Sprite(link, "Sprite_Icon");
		item.ulLinkFriendInfo = Label(link, "Label_Info");

		GameObject user = Button(row, "Button_UserInfo", null, "");
		item.ubUserInfo = user.GetComponent<UIButton>();
		item.ubmUserInfo = user.GetComponent<UIButtonMessage>();
		item.usFocus = Add<UISlicedSprite>(user, "Background");
		item.usFocus.spriteName = "rank_bar";
		item.usNum_1 = Sprite(user, "Sprite_Num1");
		item.usNum_0 = Sprite(user, "Sprite_Num0");
		item.utPhoto = Add<UITexture>(user, "Texture_Photo");
		item.usPhotoBox = Sprite(user, "Sprite_PhotoBox", "photo_box");
		item.ulRankID = Label(user, "Label_Nick");
		item.ulRankScore = Label(user, "Label_Score");
		item.usGoldCall = Sprite(user, "Sprite_GoldCall", "gold_call");

		GameObject take = Button(row, "Button_Take", null, "");
		item.ubTake = take.GetComponent<UIButton>();
		item.ubmTake = take.GetComponent<UIButtonMessage>();
		item.usGoldSend = Add<UISlicedSprite>(take, "Background");
		item.ulHeartTime = Label(take, "Label_HeartTime");
		return row;
	}

	// The booster picker: four boosters with their price and focus, three slots, the total, and the
	// start, which home's script sends.
	static void SelectItem(GameObject root, GameObject home)
	{
		MainHomeSelectItem pick = Add<MainHomeSelectItem>(root, "PANEL_SelectItem");
		GameObject go = pick.gameObject;
		TweenPosition slide = go.AddComponent<TweenPosition>();
		slide.from = new Vector3(960f, 0f, 0f);
		slide.to = new Vector3(240f, 0f, 0f);
		Fit(go, ProcessingType.OnlyNguiKindsProcessing, true);
		pick.ulTitle = Label(go, "Label_Title");
		pick.usTitle = Sprite(go, "Sprite_Title");
		pick.usGameItems = new UISprite[4];
		pick.usGameItemFocus = new UISprite[4];
		pick.ulGameItemCost = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject cell = Button(go, "Item" + i, go, "OnSelItem_" + i);
			pick.usGameItems[i] = Sprite(cell, "Sprite", "item_back");
			pick.usGameItemFocus[i] = Sprite(cell, "Sprite_Focus", "item_focus");
			pick.ulGameItemCost[i] = Label(cell, "Label_Cost");
		}
		pick.usSlotItems = new UISprite[3];
		for (int i = 0; i < 3; i++)
			pick.usSlotItems[i] = Sprite(Button(go, "Slot" + i, go, "OnSlot_" + i), "Sprite", "item_back");
		pick.ulItemInfo = Label(go, "Label_ItemInfo");
		pick.usTotalGold = Sprite(go, "Sprite_TotalGold", "icon_gold");
		pick.ulTotalGold = Label(go, "Label_TotalGold");
		Button(go, "Button_GameStart", home, "OnGameStart", "Start");
	}

	// The cut-time panel: its button, and the window with the time left as HH:MM digit sprites.
	static void CutTimeInfo(GameObject root)
	{
		PANEL_CutTimeInfo cut = Add<PANEL_CutTimeInfo>(root, "PANEL_CutTimeInfo");
		Button(cut.gameObject, "Button_CutTime", cut.gameObject, "OnCutTimeCheck", "Time");
		cut.upCutTimeInfo = Add<UIPanel>(cut.gameObject, "Window");
		cut.ulCutTimeInfo = Label(cut.upCutTimeInfo.gameObject, "Label");
		cut.uCutTimeNums = new UISprite[4];
		for (int i = 3; i >= 0; i--)
			cut.uCutTimeNums[i] = Sprite(cut.upCutTimeInfo.gameObject, "Num" + i, "NP0");
		if (CutTime != 0)
			cut.gameObject.AddComponent<CutTimeSender>().nSeconds = CutTime;
	}
}

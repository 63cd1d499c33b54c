/*
 * Draws one row of the main-home ranking list in one of three layouts: a ranked player with score
 * and heart button, a gift-box message with a take button, or a friend-link prompt. SetUserInfo,
 * SetGlodBox and SetLinkFriendInfo each store their data and switch the layout through SetMode,
 * which calls RefreshMode only when the mode changes. RefreshMode shows or hides the widgets and
 * moves the photo and ID label. Awake must run first, because it records the starting positions
 * and width that RefreshMode restores or offsets. RefreshHeartInfo can be called again later to
 * update the heart countdown for the stored player.
 */
using UnityEngine;
using System;

public class MainHomeRankingInfoItem : MonoBehaviour
{
	public UIButton ubLinkFriend;
	public UILabel ulLinkFriendInfo;
	public UISprite usLinkFriendIcon;
	public UISlicedSprite ussLinkFriendGnd;
	
	public UIButton ubUserInfo;
	public UISprite usNum_1;
	public UISprite usNum_0;
	public UILabel ulRankID;
	public UILabel ulRankScore;
	public UITexture utPhoto;
	public UISprite usPhotoBox;
	public UISlicedSprite usGoldSend;
	public UILabel ulHeartTime;
	public UISlicedSprite usFocus;
	public UISprite usGoldCall;
	public UIButton  ubTake;
	
	public UIButtonMessage ubmLinkFriend;
	public UIButtonMessage ubmUserInfo;
	public UIButtonMessage ubmTake;
	
	/// <summary>
	/// Starts at End, which RefreshMode has no branch for, so the first real mode always differs
	/// and triggers a layout pass.
	/// </summary>
	private RankingBarMode INFO_MODE = RankingBarMode.End;
	/// <summary>
	/// Last player entry given to SetUserInfo; it is kept when a later call passes null, and
	/// RefreshHeartInfo reads it.
	/// </summary>
	private stINFO_RANKINFO rankInfo;
	private stINFO_GIFTBOXMSG goldBoxInfo;
	private FriendLinkKind linkageKind;
				
	/// <summary>
	/// Starting local positions as x, y, z arrays, captured in Awake so the RankingInfo layout can
	/// undo the 30-unit left shift applied in GoldBox mode.
	/// </summary>
	private float[] posPhoto;
	private float[] posID;
	private int widthID;
	
	void Awake()
	{															
		this.posPhoto = LogicHelper.ConvertToFloatArray(this.utPhoto.transform.localPosition);			
		this.posID = LogicHelper.ConvertToFloatArray(this.ulRankID.transform.localPosition);
		this.widthID = this.ulRankID.lineWidth;
	}
	
	/// <summary>
	/// Applies the widget layout for INFO_MODE. GoldBox widens the ID label by 30 and shifts it,
	/// the photo and its frame 30 units left, so a photo starting at x = 0 moves to -30;
	/// RankingInfo puts them back at the Awake values. ReqLinkMessage hides both row buttons and
	/// shows only the link button. It is public so a caller can force a redraw without a mode
	/// change.
	/// </summary>
	public void RefreshMode()
	{
		if(INFO_MODE == RankingBarMode.RankingInfo)
		{			
			ubLinkFriend.gameObject.SetActive(false);
			ubUserInfo.gameObject.SetActive(true);
			ubTake.gameObject.SetActive(true);		
			ubTake.GetComponentInChildren<UISlicedSprite>().spriteName = "heart_send";
			
			ulRankID.lineWidth = widthID;
			ulRankID.transform.localPosition = new Vector3(posID[0], posID[1], posID[2]);
			utPhoto.transform.localPosition = new Vector3(posPhoto[0], posPhoto[1], posPhoto[2]);			
			usPhotoBox.transform.localPosition = new Vector3(posPhoto[0], posPhoto[1], posPhoto[2]);
			ulRankScore.enabled = true;
		}	
		else if(INFO_MODE == RankingBarMode.GoldBox)
		{
			ubLinkFriend.gameObject.SetActive(false);
			ubUserInfo.gameObject.SetActive(true);
			ubTake.gameObject.SetActive(true);
			ubTake.GetComponentInChildren<UISlicedSprite>().spriteName = "heart_plus";
			
			ulRankID.lineWidth = widthID + 30;
			ulRankID.transform.localPosition = new Vector3(posID[0] - 30, posID[1], posID[2]);
			utPhoto.transform.localPosition = new Vector3(posPhoto[0] - 30, posPhoto[1], posPhoto[2]);			
			usPhotoBox.transform.localPosition = new Vector3(posPhoto[0] - 30, posPhoto[1], posPhoto[2]);
			usNum_0.enabled = false;
			usNum_1.enabled = false;
			ulRankScore.enabled = false;
			ulHeartTime.enabled = false;
		}	
		else if(INFO_MODE == RankingBarMode.ReqLinkMessage)
		{
			ubLinkFriend.gameObject.SetActive(true);
			ubUserInfo.gameObject.SetActive(false);
			ubTake.gameObject.SetActive(false);		
		}
	}
	
	/// <summary>
	/// Skips the layout pass when the mode is unchanged, so repeated setter calls do not redo it.
	/// </summary>
	void SetMode(RankingBarMode InfoMode)
	{
		if(INFO_MODE == InfoMode)
			return;
		
		INFO_MODE = InfoMode;
		this.RefreshMode();
	}
	
	public RankingBarMode GetBarMode() { return this.INFO_MODE; }
	public stINFO_RANKINFO GetRankingInfo() { return this.rankInfo; }
	public stINFO_GIFTBOXMSG GetGoldBoxInfo() { return this.goldBoxInfo; }
	public FriendLinkKind GetLinkageKind() { return this.linkageKind; }
		
	/// <summary>
	/// Switches to the link-prompt layout and styles it by kind; an unknown kind shows an error
	/// text with its numeric code.
	/// </summary>
	public void SetLinkFriendInfo(FriendLinkKind linkKind)
	{
		this.SetMode(RankingBarMode.ReqLinkMessage);			
		this.linkageKind = linkKind;
		// Taps reach every kind but the info message, which turns the collider off below.
		ubmLinkFriend.GetComponent<BoxCollider>().enabled = true;
		
		switch(linkKind)
		{
			case FriendLinkKind.PhoneConfirm:	
				usLinkFriendIcon.spriteName = "i_phone";
				ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_AUTH);
				ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
				ussLinkFriendGnd.enabled = true;
				break;
									
			case FriendLinkKind.Facebook:
				// On the web platform the Facebook prompt shows no background, text or icon.
				if(gPTBuffer.isPlatformWeb())
				{
					ussLinkFriendGnd.enabled = false;
					ulLinkFriendInfo.enabled = false;
					usLinkFriendIcon.enabled = false;
					
				}else{
					usLinkFriendIcon.spriteName = "i_facebook";
					ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_FB);
					ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
					ussLinkFriendGnd.enabled = true;
				}
				break;
				
			case FriendLinkKind.Ongame:
				usLinkFriendIcon.spriteName = "i_ongame";
				ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_ON);
				ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);	
				ulLinkFriendInfo.transform.localPosition = new Vector3(0f, 0f, 0f);				
				ulLinkFriendInfo.transform.localScale = new Vector3(20f, 22f, 1f);
				ussLinkFriendGnd.enabled = true;
				break;
				
			case FriendLinkKind.Addressbook:
			case FriendLinkKind.Invite:
				usLinkFriendIcon.spriteName = "icon_facebook";
				usLinkFriendIcon.MakePixelPerfect();
				usLinkFriendIcon.transform.localPosition = new Vector3(-110f, 0f, 0f);
				ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_IF);	
				ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);				
				ulLinkFriendInfo.transform.localPosition = new Vector3(-42f, 0f, 0f);
				ulLinkFriendInfo.transform.localScale = new Vector3(20f, 22f, 1f);
				usGoldCall.enabled = false;
				ussLinkFriendGnd.enabled = true;
				
				ubLinkFriend.gameObject.GetComponent<UIButtonMessage>().enabled = true;				
				break;
				
			case FriendLinkKind.InfoMessage:
				usLinkFriendIcon.spriteName = "i_mainInvite";				
				usLinkFriendIcon.transform.localPosition = new Vector3(180f, 0f, 0f);
				ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_INVITE_INFO);	
				ulLinkFriendInfo.color = new Color(183f/255f, 56f/255f, 75f/255f, 1f);				
				ulLinkFriendInfo.transform.localPosition = new Vector3(-242f, 0f, 0f);
				ulLinkFriendInfo.transform.localScale = new Vector3(23f, 23f, 1f);
				ussLinkFriendGnd.enabled = false;
				
				ubmLinkFriend.GetComponent<BoxCollider>().enabled = false;
				break;
				
			default: 
				ulLinkFriendInfo.text = "#ERROR unknown FriendLinkKind code = " + (int)linkKind;
				break;
		}
		
		usLinkFriendIcon.MakePixelPerfect();
	}
	
	/// <summary>
	/// Builds the rank badge from digit sprites. Ranks below 10 use one sprite at x = -230, with a
	/// _p variant for 1 to 3 (rank 2 gives no2_p). Two-digit ranks split into tens and ones: 37
	/// gives no3 at x = -244 and no7 at x = -215, both scaled to 40 by 50.
	/// </summary>
	void SetRankNum(int nRank)
	{	
		if(nRank < 10)
		{
			if(nRank < 4)		
				usNum_0.spriteName = "no" + nRank.ToString() + "_p";			
			else
				usNum_0.spriteName = "no" + nRank.ToString();
			
			usNum_0.MakePixelPerfect();				
			
			LogicHelper.SetXtoLocalPosition(usNum_0.transform, -230f);			
			usNum_0.enabled = true;	
			usNum_1.enabled = false;
		}else{
			usNum_1.spriteName = "no" + (nRank/10).ToString();
			usNum_0.spriteName = "no" + (nRank%10).ToString();			
			
			LogicHelper.SetXtoLocalPosition(usNum_1.transform, -244f);
			LogicHelper.SetXtoLocalPosition(usNum_0.transform, -215f);						
			LogicHelper.SetXYtoLocalScale(usNum_1.transform, 40f, 50f);
			LogicHelper.SetXYtoLocalScale(usNum_0.transform, 40f, 50f);
			
			usNum_0.enabled = true;
			usNum_1.enabled = true;
		}
	}
	
	/// <summary>
	/// A null argument redraws the stored entry; with nothing stored, it returns before changing
	/// anything.
	/// </summary>
	public void SetUserInfo(stINFO_RANKINFO info)
	{	
		if(info != null) this.rankInfo = info;						
		if(rankInfo == null) return;
				
		this.SetMode(RankingBarMode.RankingInfo);		
				
		int rank = rankInfo.nRANK;
		// Ranks of 100 or more show as 99, which keeps SetRankNum within two digits.
		if(rank >= 100) rank = 99;
		this.SetRankNum(rank);				
		this.ulRankID.text = rankInfo.szNICK;
		
		// The player's own row, matched by ID ignoring case, gets a tinted focus bar and no take
		// button.
		if(gPTBuffer.szLoginID.ToLower().Equals( rankInfo.szID.ToLower() ) )
		{
			usFocus.color = new Color(240f/255f, 240f/255f, 1f, 0.5f);
			ubTake.gameObject.SetActive(false);
		}
		else
		{
			ubTake.gameObject.SetActive(true);
			usFocus.color = new Color(1f, 1f, 1f, 1f);
		}
		
		// The nPOINT_H and nPOINT_L pair goes to gPTBuffer.__INT64 to get the 64-bit score that is
		// shown.
		Int64 nScore = gPTBuffer.__INT64(rankInfo.nPOINT_H, rankInfo.nPOINT_L);		
		
		this.ulRankScore.text = gPTBuffer.GetMoneyString(nScore);
		this.ulRankID.color = new Color(220f/255f, 80f/255f, 100f/255f, 1f);
		this.ulRankScore.color = new Color(220f/255f, 80f/255f, 100f/255f, 1f);
		
		// Without connection info, the heart controls are left as they were.
		if(gPTBuffer.INFO_CONNECT == null) 
		{	
			Debug.Log("SetUserInfo, #ERROR INFO_CONNECT == null");
			return;
		}
					
		if(rankInfo.szID.Equals(gPTBuffer.szLoginID))
		{
			usGoldSend.gameObject.SetActive(false);
			usGoldSend.enabled = false;
			this.ubTake.isEnabled = false;
			this.ulHeartTime.enabled = false;
		}				
		else 
		{					
			usGoldSend.gameObject.SetActive(true);
			usGoldSend.enabled = true;			
			this.RefreshHeartInfo();
		}		
	}
	/// <summary>
	/// Acts only for a stored player in RankingInfo mode. With sends left (nISSENDGAMECNT above 0),
	/// the take button is on. Otherwise it is off and nREMAININGTIME, in seconds, is shown: 3725
	/// gives 1h 2m, 125 gives 2:05, and zero or less hides the label.
	/// </summary>
	public void RefreshHeartInfo()
	{
		if(rankInfo == null) return;
		if(INFO_MODE != RankingBarMode.RankingInfo) return;
		
		if(rankInfo.nISSENDGAMECNT > 0)
		{	
			usGoldSend.spriteName = "heart_send";
			this.ubTake.isEnabled = true;
			this.ulHeartTime.enabled = false;
						
		}else{
			usGoldSend.spriteName = "heart_send2";				
			this.ubTake.isEnabled = false;
				
			if(rankInfo.nREMAININGTIME > 0)
			{
				int hour_val = rankInfo.nREMAININGTIME/3600;
				int min_val = (rankInfo.nREMAININGTIME - hour_val*3600)/60;
				int sec_val = (rankInfo.nREMAININGTIME - hour_val*3600)%60;
					
				if(hour_val > 0) this.ulHeartTime.text = hour_val.ToString() + "h " + min_val.ToString() + "m";
				else
				{
					if(sec_val < 10)	this.ulHeartTime.text = min_val.ToString() + ":0" + sec_val.ToString();				
					else				this.ulHeartTime.text = min_val.ToString() + ":" + sec_val.ToString();				
				}
				this.ulHeartTime.enabled = true;
			}else this.ulHeartTime.enabled = false;
		}
	}
	
	/// <summary>
	/// A null argument returns without redrawing. Otherwise it switches to the gift-box layout,
	/// asks MainHomeInterface to update heart info, and enables the take button only when nRECVALUE
	/// is above 0.
	/// </summary>
	public void SetGlodBox(stINFO_GIFTBOXMSG info)
	{
		if(info != null) this.goldBoxInfo = info;
		if(info == null) return;
				
		this.SetMode(RankingBarMode.GoldBox);
		
		MainHomeInterface.Instance.UpdateGameHeartInfo();
		
		this.ulRankID.text = this.goldBoxInfo.szMSG;
		this.ulRankID.transform.localScale = new Vector3(24f, 24f, 1f);
		this.ulRankID.color = new Color(0f, 0f, 0f, 1f);
		
		if(goldBoxInfo.nRECVALUE > 0) this.ubTake.isEnabled = true;
		else this.ubTake.isEnabled = false;
	}
}

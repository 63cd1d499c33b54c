/*
 * Drives the Facebook invite popup. Friends arrive through FacebookAddressManager's
 * onReceivedFriendsInfo event and become InviteFaceBookItem rows under gridFaceBook; their
 * selection changes feed AddItemSelect, and OnSend joins the selected ids for SendInviteMessage.
 * Separately, CreateFacebookFriends opens Facebook's request picker. Confirmed recipients are
 * added to the static nFBInviteCount and collected in szInviteFBIDarray, then reported to the web
 * server a second later to claim a reward. The invite count decides which of the four resultItems
 * tiers is lit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Facebook;
using SimpleJSON;

public class PANEL_Invite : MonoBehaviour 
{
	public UIPanel panel;
	public UIPanel panelFaceBookList;
	
	public UILabel lbSelectInfo;
	public UILabel ulInviteCnt;
	public UILabel lbBtnCancle;
	public UILabel lbFacebook;
	public UILabel lbSelectAll;

	/// <summary>
	/// Reward tiers; UpdateCheckMark indexes 0 to 3 unconditionally, so at least four entries are
	/// needed.
	/// </summary>
	public FacebookFriendInviteItem[] resultItems;

	public GameObject pfFacebookITEM;

    /// <summary>
    /// Static, so the invite total outlives the panel object and adds up across every CallFBInvite.
    /// </summary>
    public static int nFBInviteCount = 0;
	
	public UIGrid gridFaceBook;
	
	/// <summary>
	/// Moved by AddItemSelect steps and by Check_FBInviteReceiveGold; it is never recounted from
	/// the rows.
	/// </summary>
	private int								_nSelectCount		= 0;
	private RecommendListType				_type				= RecommendListType.FACEBOOK;
	
	/// <summary>
	/// Set to 1 after a reward claim answers "0"; read through GetNeedRefresh and cleared through
	/// SetBackNeedRefresh.
	/// </summary>
	private int								nNeedRefresh		= 0;
	public List<stINFO_FBINVITEDATA>        lInviteInfo			= new List<stINFO_FBINVITEDATA>();

    private bool _bIsSelectAll = false;

    public string szInviteFBIDarray = string.Empty;

    private string lastResponse = string.Empty;
	
	public static PANEL_Invite Instance = null;
	
	void Awake() { Instance = this; }
	
	// Use this for initialization
	void Start () 
	{
        _type = RecommendListType.FACEBOOK;
        _bIsSelectAll = false;
		FacebookAddressManager.Instance.onReceivedFriendsInfo += OnReceivedFriendsInfo;

		EnableWindow(false);
		SetUIText();

        Clear_CheckMark();
	}

	public int GetNeedRefresh()
    {
        return nNeedRefresh;
    }

    public void SetBackNeedRefresh()
    {
        nNeedRefresh = 0;
    }
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void SetUIText()
	{
		lbBtnCancle.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		lbSelectInfo.text = LTEXTUI.get(LTEXTUIIDX.SELECT_FACEBOOK_INFO_2);
		lbFacebook.text = LTEXTUI.get(LTEXTUIIDX.FACEBOOK_FRIENDS);
		lbSelectAll.text = LTEXTUI.get(LTEXTUIIDX.UI_SELECT_ALL);
		ulInviteCnt.text = "0";
		
		// Also rewrites the invite count label from nFBInviteCount, replacing the "0" set just
		// above.
		UpdateCheckMark();
	}
	
	void SetButtonState()
	{
		if (_type == RecommendListType.EMAIL)
		{
		}
		else if (_type == RecommendListType.FACEBOOK)
		{
		}
		else if (_type == RecommendListType.SMS)
		{
		}
	}

	void SetFaceInviteEvent()
	{
		
	}
	
	void ResetContents()
	{
		InviteFaceBookItem [] friendItems = gridFaceBook.gameObject.GetComponentsInChildren<InviteFaceBookItem>(true);
		// Walks backwards and includes inactive children. DestroyImmediate removes rows at once
		// rather than at frame end, so a rebuild right after does not find the old rows.
		for(int i=friendItems.Length; i>0; i--)
		{
			AvtDownloader.Instance.SetBreakUITexture(friendItems[i-1].texPhoto);
			DestroyImmediate(friendItems[i-1].gameObject);
		}
	}
	
	void CreatePhonebookNumbers()
	{
	}
	
	void CreatePhonebookEmails()
	{
	}
	
	public void CreateFacebookFriends()
	{
		FBSettings.FrictionlessRequests = false;

		// When not logged in, only the login runs; LoginCallback requests invite info but does not
		// open the picker.
		if (!FB.IsLoggedIn)
		{
			FB.Login("", LoginCallback);
		}
		else
		{
			// Invite info is requested from whichever scene's socket process is loaded; any other
			// scene skips it.
			if (Application.loadedLevelName.Equals("SCMainHome"))
			{
				MainHomeSocketProcess.Instance.PP_FBInviteInfo();
			}
			else if (Application.loadedLevelName.Equals("SCFriends"))
			{
				FriendsSocketProcess.Instance.PP_FBInviteInfo();
			}											
			// Friend picker; its JSON result goes to CallFBFriends.
			FB.AppRequest("Select Friends", null, null, null, 0,"","", CallFBFriends);
		}
	}
	
	// Callback when Facebook has logged in
	void LoginCallback(FBResult result) 
	{
	    if (result.Error != null)
	    {
	        lastResponse = "Error Response:\n" + result.Error;
	    }
	    else if (!FB.IsLoggedIn)
	    {
	        lastResponse = "Login cancelled by Player";
	    }
	    else
	    {
	        lastResponse = "Login was successful!";
            // A successful login moves the panel to z -30, the same depth EnableWindow(true) uses.
            gameObject.transform.localPosition = new Vector3(0, 0, -30);

            if (Application.loadedLevelName.Equals("SCMainHome"))
            {
                MainHomeSocketProcess.Instance.PP_FBInviteInfo();
            }
            else if (Application.loadedLevelName.Equals("SCFriends"))
            {
                FriendsSocketProcess.Instance.PP_FBInviteInfo();
            }
	    }

	    Debug.Log(lastResponse);
	}

	void CallFBFriends(FBResult result)
    {
		Debug.Log(result.Text);
		
        // The picker result lists the chosen ids under "to". They are copied into an array, and a
        // second request titled Invite goes to exactly those ids.
        JSONNode resultJson = SimpleJSON.JSON.Parse(result.Text);;

        // A cancelled or failed picker sends nothing and leaves the counters as they were.
        if (resultJson == null || resultJson["cancelled"].AsBool)
            return;

        string[] receivers = new string[resultJson["to"].Count];
		for(int i=0;i<resultJson["to"].Count; ++i)
        {
            receivers[i] = (string)resultJson["to"][i];
        }

        FB.AppRequest("Invite", receivers, null, null, null, "", "", CallFBInvite);
    }

    void CallFBInvite(FBResult result)
    {
		Debug.Log(result.Text);

        JSONNode resultJson = SimpleJSON.JSON.Parse(result.Text); ;

        if (resultJson == null || resultJson["cancelled"].AsBool)
            return;

        // Counted as soon as the invite dialog reports recipients, before the server confirms
        // anything. Example: 3 ids on a total of 8 makes it 11.
        nFBInviteCount += resultJson["to"].Count;

        string[] receivers = new string[nFBInviteCount];
		for(int i=0;i<resultJson["to"].Count; ++i)
        {
            receivers[i] = (string)resultJson["to"][i];
        }

		// A comma is added only when both sides are non-empty: "a" followed by ids b and c gives
		// "a,b,c".
		for(int i=0;i<resultJson["to"].Count; ++i)
        {
            if (szInviteFBIDarray.Length > 0 && receivers[i].Length > 0)
            {
                szInviteFBIDarray += "," + receivers[i];
            }
            else
            {
                szInviteFBIDarray += receivers[i];
            }
        }
        

        // Schedules the reward request one second later.
        OnFB_ApprequestFriends();
    }

	// FacebookAddressManager has read the friends into FBUserManager: one row each, its id as the
	// row's data.
	void OnReceivedFriendsInfo()
	{
		// Old rows go first, so repeated events do not duplicate friends.
		ResetContents();
		for(int i=0; i<FBUserManager.Instance.GetFriendCount(); i++)
		{
			FBUserInfo info = FBUserManager.Instance.GetFriend(i);
			AddFriendLink(RecommendListType.FACEBOOK, info.name, info.id);
		}
		// Rows are added unpositioned; Reposition lays the grid out once after all are in.
		gridFaceBook.Reposition();
	}

    void AddFriendLink(RecommendListType mType, string szName, string szData)
	{
		LinkRecommendInfo info = new LinkRecommendInfo();
		info.itemType	= mType;
		info.szName		= szName;
		info.szData		= szData;
		info.isSelected = false;
		
		// Only Facebook entries get a row; other types build the info and drop it.
		if (mType == RecommendListType.FACEBOOK)
		{			
			GameObject widgetObject = NGUITools.AddChild(gridFaceBook.gameObject, pfFacebookITEM);
			info.linkObject = widgetObject;

			InviteFaceBookItem item = widgetObject.GetComponent<InviteFaceBookItem>();
			item.UpdateInfo(info);
		}
		else
		{
		}	
	}
	
	void SendProcessSMS()
	{
	}
	
	void SendProcessEmails()
	{
	}
	
	void SendProcessFacebook()
	{
		// Joins the szData ids of selected rows with commas; for example, ids 11 and 22 give
		// "11,22". Nothing is sent or shown when no row is selected.
		string szSendIdList = string.Empty;

		InviteFaceBookItem [] items = gridFaceBook.GetComponentsInChildren<InviteFaceBookItem>(true);
		for(int i=0; i<items.Length; i++)
		{
			if (items[i].isSelected())
			{
				if (szSendIdList.Length == 0)
				{
					szSendIdList = items[i].GetInfo().szData;
				}
				else
				{
					szSendIdList += "," + items[i].GetInfo().szData;
				}			
			}
		}	

		if (szSendIdList.Length > 0)
		{
			FacebookAddressManager.Instance.SendInviteMessage(szSendIdList, gPTBuffer.FACEBOOKmsg );
			PANEL_ScrollMessage.Instance.ShowMessage(LTEXTMSG.get(LTEXTMSGIDX.SENT_INVITE_MESSAGE) );
		}
	}

    void OnFB_ApprequestFriends()
    {
        // Invoke calls by method name, so renaming Req_FBInviteReward silently stops this call.
        Invoke("Req_FBInviteReward", 1.0f);
    }

    void Clear_CheckMark()
    {
        InviteFaceBookItem[] items = gridFaceBook.GetComponentsInChildren<InviteFaceBookItem>(true);
		for(int i=0; i<items.Length; i++)
		{
			items[i].SetSelect(false);
		}	
    }

    void Req_FBInviteReward()
    {
        if (szInviteFBIDarray.Length > 0)
        {
            // Restarting by name keeps only one claim request running, since a coroutine started
            // by string can be stopped by the same string.
            StopCoroutine("Check_FBInviteReward");
            StartCoroutine("Check_FBInviteReward");
        }
    }

    IEnumerator Check_FBInviteReward()
    {
        // Query: responseid is the Facebook user id, ids is the collected list, userid is the
        // escaped login id and gcode is the game code.
        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_FBINVITE_REWARD_MOBILE) + "?responseid={0}&ids={1}&userid={2}&gcode={3}",
                                                                  FB.UserId, szInviteFBIDarray, WWW.EscapeURL(gPTBuffer.szLoginID), gPTBuffer.GetGameCode());
        Debug.Log(url);
        WWW www = new WWW(url);

        yield return www;

        // A failed request only logs and shows the generic web error; the id list and count stay
        // as they are.
        if (www.error != null)
        {
            Debug.Log( www.error );
            PANEL_ScrollMessage.Instance.ShowMessage(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_WEBPAGE_ERROR));       
        }
        else
        {        
            // Only a body of exactly "0" counts as success; any other reply is ignored without a
            // message.
            if (www.text.Equals("0"))
            {
                if (Application.loadedLevelName.Equals("SCMainHome"))
                {
                    MainHomeSocketProcess.Instance.Req_FBInviteCount();
                }
                else if (Application.loadedLevelName.Equals("SCFriends"))
                {
                    FriendsSocketProcess.Instance.Req_FBInviteCount();
                }
                UpdateCheckMark();
                nNeedRefresh = 1;
            }
        }
    }
	
	public void EnableWindow( bool bIsEnable )
	{
		// Active state is set first. Showing then refreshes text and plays ShowPopup, while hiding
		// clears select-all and destroys every row.
		gameObject.SetActive( bIsEnable );

		if (bIsEnable)
		{
			SetUIText();
			transform.localPosition = new Vector3(0, 0, -30);
			animation.Play( "ShowPopup" );
		}		
		else
		{
			_bIsSelectAll = false;
			transform.localPosition = new Vector3(0, 0, 30);
			ResetContents();
		}
	}

    public void Windowoff()
    {
        gameObject.transform.localPosition = new Vector3(0, 0, 30);
        gameObject.SetActive(false);
    }

    public void SetBeforeInviteInfo(List<stINFO_FBINVITEDATA> lInviteList )
    {
		// Needs lInviteList.Count to be no larger than resultItems.Length.
		for(int i=0;i<lInviteList.Count;++i)
		{
			resultItems[i].SetInfo(lInviteList[i]);
		}

        if (Application.loadedLevelName.Equals("SCMainHome"))
        {
            MainHomeSocketProcess.Instance.Req_FBInviteCount();
        }
		else if (Application.loadedLevelName.Equals("SCFriends"))
		{           
			FriendsSocketProcess.Instance.Req_FBInviteCount();
		}

        UpdateCheckMark();
    }

    public int Get_FBInviteCnt()
    {
        return nFBInviteCount;
    }

    public void FBLogin()
    {
        // Invite info is requested before the login check, and LoginCallback requests it again
        // after a fresh login. Only an already logged-in user gets the window opened here.
        if (Application.loadedLevelName.Equals("SCMainHome"))
        {
            MainHomeSocketProcess.Instance.PP_FBInviteInfo();
        }
        else if (Application.loadedLevelName.Equals("SCFriends"))
        {
            FriendsSocketProcess.Instance.PP_FBInviteInfo();
        }

        if (!FB.IsLoggedIn)
		{
			FB.Login("", LoginCallback);
		}
		else
		{
		    if (FB.IsLoggedIn)
            {
                UpdateCheckMark();
            }
			EnableWindow(true);
		}
    }
	
	void UpdateCheckMark()
	{		
        // All four tiers are cleared, then at most one is lit: 10-29 lights tier 0, 30-49 tier 1,
        // 50-99 tier 2, and 100 up tier 3. Example: 35 invites light only resultItems[1]; 9 light
        // none.
        ulInviteCnt.text = "" + nFBInviteCount;

        resultItems[0].SetEnableInfo(false);
        resultItems[1].SetEnableInfo(false);
        resultItems[2].SetEnableInfo(false);
        resultItems[3].SetEnableInfo(false);
        if (nFBInviteCount >= 10 && nFBInviteCount <= 29)
        {
            resultItems[0].SetEnableInfo(true);
        }
        else if (nFBInviteCount >= 30 && nFBInviteCount <= 49)
        {
            resultItems[1].SetEnableInfo(true);
        }
        else if (nFBInviteCount >= 50 && nFBInviteCount <= 99)
        {
            resultItems[2].SetEnableInfo(true);
        }
        else if (nFBInviteCount >= 100)
        {
            resultItems[3].SetEnableInfo(true);
        }
	}

	public void AddItemSelect(bool bIsSelect)
	{
		if (bIsSelect)
		{
			_nSelectCount ++;
		}
		else
		{
			_nSelectCount --;
		}

		// Above one selection the INFO_1 text shows, otherwise INFO_2. For example, two selected
		// rows switch to INFO_1, and dropping back to one restores INFO_2.
		if (_nSelectCount > 1)
		{
			lbSelectInfo.text = LTEXTUI.get(LTEXTUIIDX.SELECT_FACEBOOK_INFO_1);
		}
		else
		{
			lbSelectInfo.text = LTEXTUI.get(LTEXTUIIDX.SELECT_FACEBOOK_INFO_2);
		}
	}
	
	public void SetType(RecommendListType type)
	{
		// The type is stored, but the list is always rebuilt from Facebook whatever type is
		// passed.
		ResetContents();
		_type = type;

        CreateFacebookFriends();
	}

    public void FacebookIdConnection(string strMsg)
    {
        // Messages shorter than two characters, empty ones included, are ignored.
        if (strMsg.Length < 2)
            return;
    
		CreateFacebookFriends();
    }
	
	public void OnSelectAll()
    {
		InviteFaceBookItem[] inviteItems = gridFaceBook.GetComponentsInChildren<InviteFaceBookItem>(true);
        // Every row gets the same state. SetSelect reports only actual changes, so rows already in
        // that state do not skew the count.
        if (!_bIsSelectAll)
        {        
            for (int i = 0; i < inviteItems.Length; i++)
            {
                inviteItems[i].SetSelect(true);
            }
        }
        else
        {
            for (int i = 0; i < inviteItems.Length; i++)
            {
                inviteItems[i].SetSelect(false);
            }
        }
        // Flips after each call, so the next press does the opposite, even if rows were toggled
        // one by one since.
        _bIsSelectAll = !_bIsSelectAll;
    }
	
	public void OnKakao()
	{		
	}

	public void OnSend()
	{
		// Only FACEBOOK sends; EMAIL and SMS do nothing.
		switch (_type)
		{
		case RecommendListType.EMAIL:
			break;
		case RecommendListType.FACEBOOK:
			SendProcessFacebook();
			break;
		case RecommendListType.SMS:
			break;
		}
	}

    public void OnClose()
    {
        gameObject.SetActive(false);
        // Closing parks the panel at z 10, unlike the z 30 used by EnableWindow(false) and
        // Windowoff.
        gameObject.transform.localPosition = new Vector3(0, 0, 10);
    }
    
    void Check_FBInviteReceiveGold()
    {
        int nReceiveGold = 0;
        int nMaxReceive = 0;
        int nCount = nFBInviteCount;

        // Claimed entries (nISGET 1) add their gold. Among unclaimed entries with nINVITECOUNT at
        // or below the total, the last one in list order sets nMaxReceive. Example: with a total
        // of 35, a claimed 10-invite entry worth 5 gold and an unclaimed 30-invite entry worth 10
        // give 5 and 10.
        for (int i = 0; i < lInviteInfo.Count; i++)
        {
            if (lInviteInfo[i].nISGET == 1)
            {
                nReceiveGold += lInviteInfo[i].nRECEIVEGOLD;
            }

            if (lInviteInfo[i].nISGET == 0 && lInviteInfo[i].nINVITECOUNT <= nCount)
            {
                nMaxReceive = lInviteInfo[i].nRECEIVEGOLD;
            }
        }

        ulInviteCnt.text = nCount.ToString();

        int nResultReceiv = 0;
        if ((nReceiveGold + nMaxReceive) <= 50)
        {
            nResultReceiv = nMaxReceive;
        }

		_nSelectCount += nFBInviteCount;
		UpdateCheckMark();
    }
}

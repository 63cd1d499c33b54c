/*
 * A bottom navigation bar with badge markers. Each On* button handler ignores a press for the
 * scene that is already loaded and resets the connection. When the current scene is SCMyInfo, it
 * then hands MyInfoInterface a scene bit flag; from any other scene it calls the matching
 * gPTBuffer scene loader. OnMyInfo works differently: from six known scenes it sends a my-page
 * request through that scene's socket process, and only from any other scene does it load SCMyInfo
 * directly. Badge state lives in static fields, so a bar created in a newly loaded scene shows the
 * same marks again.
 */
using UnityEngine;

public class PANEL_LayerBottom : MonoBehaviour {
    public static PANEL_LayerBottom Instance = null;

    /// <summary>
    /// These are static so the values survive scene loads; each new instance reapplies them in
    /// Start.
    /// </summary>
    private static int iNewMessageCount = 0;
    private static bool bNewNotice = false;
    private static bool bNewGames = false;

    /// <summary>
    /// The flags are distinct powers of two (65536 is 1 &lt;&lt; 16), so each names one scene bit.
    /// </summary>
    private const uint ActiveMainHomeScene = 65536;

    private const uint ActiveMyInfoScene = 1;
    private const uint ActiveFriendsScene = 2;
    private const uint ActiveShopScene = 4;
    private const uint ActiveNewsScene = 8;
    private const uint ActiveOptionScene = 0x10;
    private const uint ActiveOtherGamesScene = 0x20;
    private const uint ActiveLoginScene = 0x40;


    public UILabel ulBtnNotice;
    public UILabel ulBtnGames;
    public UILabel ulBtnMyInfo;
    public UILabel ulBtnFriends;
    public UILabel ulBtnOption;

    public UISprite usFriendMessageCount;
    public UILabel          ulFriendMessageCount;

    public UISprite usNoticeNew;

    public UISprite usGamesNew;

    void Awake()
	{
		Instance = this;
	}
	
    // Use this for initialization
    void Start()
    {
        SetUIText();

        // Start replays the stored badge state onto this scene's fresh widgets.
        SetMessageCountOfFriends(iNewMessageCount);

        SetNoticeNewMark(bNewNotice);

        SetOtherGamesNewMark(bNewGames);
    }

    public void SetUIText()
	{
        ulBtnNotice.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_NOTICE);
        ulBtnGames.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_OTHER);
        ulBtnMyInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_MYINFO);
        ulBtnFriends.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_FRIENDS);
        ulBtnOption.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_OPTION);
	}

    void OnNotice()
    {
        if (Application.loadedLevelName.Equals("SCNews"))
            return;

        // The connection is reset before any scene change or request below.
        gPTBuffer.ResetConnection();
        if (Application.loadedLevelName.Equals("SCMyInfo"))
        {
            // Inside SCMyInfo the move goes through MyInfoInterface with a flag, not straight to
            // the scene loader.
            MyInfoInterface.Instance.NextScene(ActiveNewsScene);
        }
        else
        {
            gPTBuffer.SceneNews();
        }
    }

    void OnGames()
    {
        if (Application.loadedLevelName.Equals("SCOtherGames"))
            return;

        gPTBuffer.ResetConnection();
        if (Application.loadedLevelName.Equals("SCMyInfo"))
        {
            MyInfoInterface.Instance.NextScene(ActiveOtherGamesScene);
        }
        else
        {
            gPTBuffer.SceneOtherGames();
        }
    }

    void OnMyInfo()
    {
        if (Application.loadedLevelName.Equals("SCMyInfo"))
            return;

        gPTBuffer.ResetConnection();
        // In these six scenes the request goes through that scene's own socket process and the
        // method returns without loading SCMyInfo. Any other scene falls through to
        // gPTBuffer.SceneMyInfo.
        if (Application.loadedLevelName.Equals("SCMainHome"))
        {
            MainHomeSocketProcess.Instance.PP_MyPageReq();
            return;
        }
        else if (Application.loadedLevelName.Equals("SCFriends"))
        {
            FriendsSocketProcess.Instance.PP_MyPageReq();
            return;
        }
        else if (Application.loadedLevelName.Equals("SCNews"))
        {
            NewsSocketProcess.Instance.PP_MyPageReq();
            return;
        }
        else if (Application.loadedLevelName.Equals("SCOption"))
        {
            OptionSocketProcess.Instance.PP_MyPageReq();
            return;
        }
        else if (Application.loadedLevelName.Equals("SCOtherGames"))
        {
            OtherGamesSocketProcess.Instance.PP_MyPageReq();
            return;
        }
        else if (Application.loadedLevelName.Equals("SCStore"))
        {
            StoreSocketProcess.Instance.PP_MyPageReq();
            return;
        }

        gPTBuffer.SceneMyInfo();
    }

    void OnFriends()
    {
        if (Application.loadedLevelName.Equals("SCFriends"))
            return;

        gPTBuffer.ResetConnection();
        if (Application.loadedLevelName.Equals("SCMyInfo"))
        {
            MyInfoInterface.Instance.NextScene(ActiveFriendsScene);
        }
        else
        {
            gPTBuffer.SceneFriends();
        }
    }

    void OnOption()
    {
        if (Application.loadedLevelName.Equals("SCOption"))
            return;

        gPTBuffer.ResetConnection();
        if (Application.loadedLevelName.Equals("SCMyInfo"))
        {
            MyInfoInterface.Instance.NextScene(ActiveOptionScene);
        }
        else
        {
            gPTBuffer.SceneOption();
        }
    }

    /// <summary>
    /// Any n of 0 or less hides both the sprite and the label, though the stored count is still n.
    /// For example, n = 3 shows "3", and n = -1 hides the badge and stores -1.
    /// </summary>
    public void SetMessageCountOfFriends(int n)
    {
        iNewMessageCount = n;
        if (n > 0)
        {
            usFriendMessageCount.enabled = true;
            ulFriendMessageCount.enabled = true;
            ulFriendMessageCount.text = iNewMessageCount.ToString();
        }
        else
        {
            usFriendMessageCount.enabled = false;
            ulFriendMessageCount.enabled = false;
        }
    }

    /// <summary>
    /// The flag is stored so that the next instance restores the mark.
    /// </summary>
    public void SetNoticeNewMark(bool onOff)
    {
        bNewNotice = onOff;
        usNoticeNew.enabled = bNewNotice;
    }

    public void SetOtherGamesNewMark(bool onOff)
    {
        bNewGames = onOff;
        usGamesNew.enabled = bNewGames;
    }
}

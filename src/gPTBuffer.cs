/*
 * Holds the client's shared static state and helpers: screen constants, login and session data, a
 * two-slot scene history, request-packet builders, and formatting and validation utilities.
 * Initialize creates the scene history and picks the login channel and seat count from GAMECODE.
 * Each Scene* method records the new name through SetCurrentSceneName before loading, so
 * QueueSceneName must already exist; SceneLogin runs Initialize when its flag is unset. The req_*
 * methods fill packets from shared fields such as stMyInfo, loginChannel and curLanguage and call
 * send, with _bIsJoinRoom gating room creation and joining. Money travels as high/low halves
 * joined by __INT64 and shown with dot separators.
 */
using UnityEngine;

public class gPTBuffer {
	public const int RunScreenWidth         = 480;
	public const int RunScreenHeight        = 720;
	public const float ScreenResolutionWidth  = 960.0f;
	public const float ScreenResolutionHeight = 640.0f;

    /// <summary>
    /// Selects the per-game branch in Initialize, GetLogoSprName and isGameCovua by comparison with
    /// GAME_CODE constants, and is sent zero-padded to two digits in the login version string.
    /// </summary>
    public static int GAMECODE = 30;
	//Game APP 
	public static string GameSceneName     = "GamePlay";
	public static string FacebookAppId     = "YOUR_FACEBOOK_APP_ID";
	public static string NATIONAL_CODE     = "ID";

    public static string ConnectionTarget  ="35";
    public static string thisVer           ="1.2.7";

    public static bool bIsFacebookWebClient = true; // ~ FB 웹일 경우(true), 자체 웹일 경우(false)

    public static float connectionTimeout  = 30.0f;

    public static string partnerID         = "syvitia@id";// Android/AppStore Free 다운로드를 위해 partnerID
    public static int    MAX_USER          = 4;
    // ~ Login Information
    public static string szLoginID         = string.Empty;
	public static string szLoginPW         = string.Empty;
	public static string szRealPW          = string.Empty;
	public static string serverIP          = "203.0.113.4"; 
	public static int    serverPort        = 2003;
	public static int    loginChannel      = 11;
	public static bool   bInfoLogin        = false;
	public static bool   bGameServerLogin  = false;
    // ~ Protocol Helper
    public static bool   bGetOncashFailed  = false;
	public static bool   bKickOutByInput   = false;
    // ~ My Information
    public static long   myCashMoney       = 0;
    public static string FACEBOOKmsg       = string.Empty;
	public static string countryCode       = string.Empty;
	public static bool   bFacebookLogin    = false;
    public static bool   bSmsChargeOpen    = false;
    public static R_ANTE lastAnte          = null;
    public static stMYINFO stMyInfo        = new stMYINFO();
    public static bool   _bIsJoinRoom      = false; // 방에 들어가는 것을 요청한 후 응답이 오지 않은 상태에서는 다시 방에 들어갈 수 없다는 state 값

    // ~ Text Input
	public static string SMSmsg            = string.Empty;
    public static string EMAILmsg          = string.Empty;
	public static string EMAILtitle        = string.Empty;
    public static string SMS_for_Signup    = string.Empty;
    // ~ Main Lobby Menu
    public static LANGUAGE curLanguage     = LANGUAGE.INDONESIA;
    public static bool freeAllinFlag       = false;

    public static GAME_HEART GameHeartInfo = new GAME_HEART();
    // ~ FACEBOOK web 처리
    public static WEB_STATE _webState = WEB_STATE.NONE;

    // ~ 앱내 푸시를 위한 보유 기기 식별번호(machineId, deviceId)
    public static string szPushDeviceId = string.Empty;

    // ~ Last gPTBuffer initialize is sceen login..
    static bool                 gPTInitializeState   = false;
	/// <summary>
	/// Two-slot history: index 0 is the previous scene and index 1 the current one. It is null
	/// until Initialize runs, so the scene getters and setters throw NullReferenceException before
	/// then.
	/// </summary>
	public static string[]	    QueueSceneName       = null;
	public static R_INTOSESSIONROOMOK    intoRoomInfo = null;
	public static R_AVTINFO                  AvatarInfo;
	public static R_INFO_CONNECTREQ    INFO_CONNECT = null;
	public static R_INFO_GAMESTARTREQ  GameStartInfo = null;

    public static bool StartLogin = true;

	public static void Initialize()
	{
		// Returns without resetting anything when the flag is already set; SceneLogin checks the
		// same flag before calling.
		if(gPTInitializeState)
		{ 
			return;
		}

		QueueSceneName    = new string[2];
		QueueSceneName[0] = string.Empty;
		// Starts with no previous scene and the login scene as current, so LastSceneName returns
		// an empty string right after setup.
		QueueSceneName[1] = "SCLogin";
        
        // Replaces the endpoint from the field initializers, so after Initialize these values are
        // the ones used.
        serverIP = "203.0.113.23";
        serverPort = 12323;

		// A GAMECODE matching no case leaves loginChannel and MAX_USER as they were, which is 11
		// and 4 from the initializers unless changed earlier.
		switch(GAMECODE)
        {
        case GAME_CODE.HOLLA:
            loginChannel = 2;
            MAX_USER = 4;
            break;
        case GAME_CODE.TULOKHO:
            loginChannel = 2;
            MAX_USER = 4;
            break;
        case GAME_CODE.COTUONG:
            loginChannel = 2;
            MAX_USER = 2;
            break;
        case GAME_CODE.COVUA:
            loginChannel = 2;
            MAX_USER = 2;
            break;
        case GAME_CODE.MAUBINH:
            loginChannel = 2;
            MAX_USER = 4;
            break;
        case GAME_CODE.SAMCO:
            loginChannel = 2;
            MAX_USER = 5;
            break;
        }
	}

    // ~ Scene Manager로 안하고 단순 설정.
    public static string CurrentSceneName()
    {
        return QueueSceneName[1];
    }
    public static string LastSceneName()
    {
        return QueueSceneName[0];
    }
    /// <summary>
    /// Shifts current to previous, then stores the new name. For example, with current "SCLogin",
    /// passing "SCMainHome" makes LastSceneName "SCLogin" and CurrentSceneName "SCMainHome". The
    /// new name is returned so callers can hand it straight to the loader.
    /// </summary>
    public static string SetCurrentSceneName(string sceneName)
    {
        QueueSceneName[0] = QueueSceneName[1];
        QueueSceneName[1] = sceneName;

        return QueueSceneName[1];
    }

    public static void SceneLogin() 
    {
        if (!gPTInitializeState)
            Initialize();
        
		// The other Scene* methods do not call Initialize and depend on this path or an earlier
		// Initialize having created QueueSceneName.
		Application.LoadLevel(SetCurrentSceneName("SCLogin"));
	}

	public static void SceneMainHome()
	{
		Application.LoadLevel(SetCurrentSceneName("SCMainHome"));
	}

	public static void SceneMyInfo()
	{
		Application.LoadLevel(SetCurrentSceneName("SCMyInfo"));
	}

	public static void SceneFriends()
	{
		Application.LoadLevel(SetCurrentSceneName("SCFriends"));
	}

	public static void SceneStore()
	{
		Application.LoadLevel(SetCurrentSceneName("SCStore"));
	}

	public static void SceneNews()
	{
		Application.LoadLevel(SetCurrentSceneName("SCNews"));
	}

	public static void SceneOption()
	{
		Application.LoadLevel(SetCurrentSceneName("SCOption"));
	}

	public static void SceneOtherGames()
	{
		Application.LoadLevel(SetCurrentSceneName("SCOtherGames"));
	}
	
	public static void SceneGame()
	{
        // Shows the loading panel before the asynchronous load so it covers the scene switch.
        PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		Application.LoadLevelAsync(SetCurrentSceneName(GameSceneName)); //GamePlay
	}

	public static void GameExit()
	{
        // Closes the game socket before the application quits.
        GameSocket.End();
        Application.Quit();
	}


    /// <summary>
    /// Picks the reset path from the loaded scene's name. Each listed lobby scene resets through
    /// its own socket-process singleton and returns. The login scene and any unlisted scene, such
    /// as the gameplay scene, end GameSocket only when it is active.
    /// </summary>
    public static void ResetConnection()
    {
        if (Application.loadedLevelName.Equals("SCFriends"))
        {
            FriendsSocketProcess.Instance.ResetConnection();
            return;
        }
        if (Application.loadedLevelName.Equals("SCLogin"))
        {
            if (GameSocket.isActive)
            {
                GameSocket.End();
            }
            return;
        }
        
        if (Application.loadedLevelName.Equals("SCMainHome"))
        {
            MainHomeSocketProcess.Instance.ResetConnection();
            return;
        }
        if (Application.loadedLevelName.Equals("SCMyInfo"))
        {
            MyInfoSocketProcess.Instance.ResetConnection();
            return;
        }
        
        if (Application.loadedLevelName.Equals("SCNews"))
        {
            NewsSocketProcess.Instance.ResetConnection();
            return;
        }
        if (Application.loadedLevelName.Equals("SCOption"))
        {
            OptionSocketProcess.Instance.ResetConnection();
            return;
        }
        if (Application.loadedLevelName.Equals("SCOtherGames"))
        {
            OtherGamesSocketProcess.Instance.ResetConnection();
            return;
        }
        if (Application.loadedLevelName.Equals("SCStore"))
        {
            StoreSocketProcess.Instance.ResetConnection();
            return;
        }
        
        if (GameSocket.isActive)
        {
            GameSocket.End();
        }
    }
	
	public static string GetGameCode()
	{
		string szCode = GAMECODE.ToString();
		// Pads single-digit codes, so 7 becomes "07", while 30 stays "30".
		if(GAMECODE < 10)
			szCode = "0" + GAMECODE.ToString();

		return szCode;
	}
	
	/// <summary>
	/// Maps GAMECODE to a logo sprite name and returns an empty string for an unlisted code.
	/// </summary>
	public static string GetLogoSprName()
	{
		string szName = string.Empty;
		switch(GAMECODE)
		{
        case GAME_CODE.HOLLA:
            szName = "TITLE_HOLLA";
            break;
        case GAME_CODE.TULOKHO:
            szName = "TITLE_TULOKHO";
            break;
        case GAME_CODE.COTUONG:
            szName = "TITLE_COTUONG";
            break;
        case GAME_CODE.COVUA:
            szName = "TITLE_COVUA";
            break;
        case GAME_CODE.MAUBINH:
            szName = "TITLE_MAUBINH";
            break;
        case GAME_CODE.SAMCO:
            szName = "TITLE_SAMCO";
            break;
        }

		return szName;
	}

	/// <summary>
	/// Same mapping as GetLogoSprName but for any given code and without the prefix; an unlisted
	/// code gives an empty string.
	/// </summary>
	public static string GetGameName(int gameCode)
	{
		string sName = string.Empty;
		switch(gameCode)
		{
		case GAME_CODE.HOLLA:
			sName = "HOLLA";
			break;
		case GAME_CODE.TULOKHO:
			sName = "TULOKHO";
			break;
		case GAME_CODE.COTUONG:
			sName = "COTUONG";
			break;
		case GAME_CODE.COVUA:
			sName = "COVUA";
			break;
		case GAME_CODE.MAUBINH:
			sName = "MAUBINH";
			break;
		case GAME_CODE.SAMCO:
			sName = "SAMCO";
			break;
		}
		
		return sName;
	}

	/// <summary>
	/// Returns the localized display name looked up through LTEXTUI, or an empty string for an
	/// unlisted code.
	/// </summary>
	public static string GetUIGameName(int gameCode)
	{
		string sName = string.Empty;
		switch(gameCode)
		{
		case GAME_CODE.HOLLA:
			sName = LTEXTUI.get(LTEXTUIIDX.COMMOM_T_N_HOLLA);
			break;
		case GAME_CODE.TULOKHO:
			sName = LTEXTUI.get(LTEXTUIIDX.COMMOM_T_N_TULOKHO);
			break;
		case GAME_CODE.COTUONG:
			sName = LTEXTUI.get(LTEXTUIIDX.COMMOM_T_N_COTUONG);
			break;
		case GAME_CODE.COVUA:
			sName = LTEXTUI.get(LTEXTUIIDX.COMMOM_T_N_COVUA);
			break;
		case GAME_CODE.MAUBINH:
			sName = LTEXTUI.get(LTEXTUIIDX.COMMOM_T_N_MAUBINH);
			break;
		case GAME_CODE.SAMCO:
			sName = LTEXTUI.get(LTEXTUIIDX.COMMOM_T_N_SAMCO);
			break;
		}
		
		return sName;
	}

    /// <summary>
    /// Toggles between the two languages by name: ENGLISH gives "INDONESIA", and every other value
    /// gives "ENGLISH".
    /// </summary>
    public static string GetNextLanguage()
	{
        LANGUAGE language = LANGUAGE.ENGLISH;
        if (curLanguage == LANGUAGE.ENGLISH)
        {
            language = LANGUAGE.INDONESIA;
        }
        
        return language.ToString();
    }

	/// <summary>
	/// Counts only the Windows player, the macOS player and the Windows editor as PC; every other
	/// platform, including the macOS editor, returns false.
	/// </summary>
	public static bool IsPlatformPC()
	{
		if(Application.platform == RuntimePlatform.WindowsPlayer ||
		   Application.platform == RuntimePlatform.OSXPlayer ||
		   Application.platform == RuntimePlatform.WindowsEditor)
			return true;
		else
			return false;
	}
	
	/// <summary>
	/// Tests in order Android, iOS, web, then PC. The web case splits into "FACEBOOK" or "WEB" by
	/// bIsFacebookWebClient, and a platform matching none of these returns an empty string.
	/// </summary>
	public static string GetPlatformString()
	{
		string szPlatform = string.Empty;
		if(isPlatformAndroid())
		{
			szPlatform = "ANDROID";
		}
		else if(isPlatformIOS())
		{
			szPlatform = "IOS";
		}
		else if(isPlatformWeb())
		{
            if (isPlatformFBWeb())
            {
                szPlatform = "FACEBOOK";
            }
            else
            {
                szPlatform = "WEB";
            }
		}
		else if(IsPlatformPC())
		{
			szPlatform = "PC";
		}
		
		return szPlatform;
	}
	
	/// <summary>
	/// True for both the COTUONG and COVUA codes, so callers treat the two as one family.
	/// </summary>
	public static bool isGameCovua()
	{
		if(GAMECODE == GAME_CODE.COTUONG || GAMECODE == GAME_CODE.COVUA)
			return true;
		else
			return false;
	}

    /// <summary>
    /// Validates by type using ASCII code ranges. ID and PWD need at least six letters or digits.
    /// NICKNAME needs at least one letter or digit. PHONE accepts digits only. EMAIL allows
    /// letters, digits, '@' and '.' with exactly one of each symbol. Any other INFOCHECK value
    /// passes. A null szValue throws at ToCharArray.
    /// </summary>
    public static bool InfoCheck(INFOCHECK eInfoType, string szValue)
    {
        char[] valueChr = szValue.ToCharArray();
        switch (eInfoType)
        {
        case INFOCHECK.ID:
        case INFOCHECK.PWD:
        {
            // Length is counted in chars, so "abc12" fails while "abc123" passes the length test.
            if (valueChr.Length < 6)
                return false;

            int code;
            for (int i = 0; i < valueChr.Length; i++)
            {
                code = valueChr[i];
                if ((code >= 97 && code <= 122)    // ~ a ~ z
                 || (code >= 48 && code <= 57)     // ~ 0 ~ 9
                 || (code >= 65 && code <= 90))    // ~ A ~ Z
                    continue;
                
                return false;
            }
        }
            break;
        case INFOCHECK.NICKNAME:
        {
            if (valueChr.Length <= 0)
                return false;

            int code;
            for (int i = 0; i < valueChr.Length; i++)
            {
                code = valueChr[i];
                if ((code >= 97 && code <= 122)    // ~ a ~ z
                 || (code >= 48 && code <= 57)     // ~ 0 ~ 9
                 || (code >= 65 && code <= 90))    // ~ A ~ Z
                    continue;
                
                return false;
            }
        }
            break;
        case INFOCHECK.PHONE:
        {
            if (valueChr.Length <= 0)
                return false;

            int code;
            for (int i = 0; i < valueChr.Length; i++)
            {
                code = valueChr[i];
                if (code >= 48 && code <= 57)     // ~ 0 ~ 9
                    continue;
                
                return false;
            }
        }
            break;
        case INFOCHECK.EMAIL:
        {
            if (valueChr.Length <= 0)
                return false;

            int code;
            int cntAT = 0, cntDot = 0;
            for (int i = 0; i < valueChr.Length; i++)
            {
                code = valueChr[i];
                if ((code >= 97 && code <= 122)    // ~ a ~ z
                 || (code >= 48 && code <= 57)     // ~ 0 ~ 9
                 || (code == 64) || (code == 46)   // ~ @ || .
                 || (code >= 65 && code <= 90))    // ~ A ~ Z
                {
                    if (code == 64)
                        cntAT++;
                    if (code == 46)
                        cntDot++;
                }
                else
                {
                    return false;
                }
            }

            if (cntAT != 1 || cntDot != 1)
                return false;
        }
            break;
        }

        return true;
    }

	/// <summary>
	/// Joins high and low halves in base 100,000,000. For example, hi 3 and lo 25 give 300000025.
	/// The multiplication is done in long, and req_MakeRoom splits values the same way.
	/// </summary>
	public static long __INT64(long nHiMoney, long nLoMoney)
	{
		return nHiMoney * (10000 * 10000) + nLoMoney;
	}
	
	/// <summary>
	/// Maps steps 1 to 27 onto 0 to 10. Steps 1 to 18 go in threes, 19 to 26 in pairs, and 27 alone
	/// gives 10. For example, 14 gives 4 and 20 gives 6. Any value outside 1 to 27 gives 0.
	/// </summary>
	public static int Convert24LvTo11Lv(int Lv24Step)
	{
		switch(Lv24Step)
		{
		case 1:
		case 2:
		case 3:
			return 0;
		case 4:
		case 5:
		case 6:
			return 1;
		case 7:
		case 8:
		case 9:
			return 2;
		case 10:
		case 11:
		case 12:
			return 3;
		case 13:
		case 14:
		case 15:
			return 4;
		case 16:
		case 17:
		case 18:
			return 5;
		case 19:
		case 20:
			return 6;
		case 21:
		case 22:
			return 7;
		case 23:
		case 24:
			return 8;
		case 25:
		case 26:
			return 9;
		case 27:
			return 10;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Emits digits least-significant first, adding '.' after every third digit while more remain,
	/// then reverses. For example, 1234567 builds "765.432.1" and returns "1.234.567". Zero gives
	/// "0", and a negative amount skips the loop and returns an empty string.
	/// </summary>
	public static string GetMoneyString(long money)
	{
		string str = string.Empty;
		int count  = 0;
		if(0 == money) {
			str = "0";
		}
		while(money > 0)
		{
			int sk = (int)(money%10);
			str += sk.ToString();
			money /= 10;
			
			if(money > 0)
			{
				count++;
				if(count == 3)
				{
					str += ".";
					count = 0;
				}
			}
		}
		
		// One character reads the same reversed, so only longer strings are rebuilt.
		if(str.Length > 1)
		{
			string buf = string.Empty;
			count = str.Length-1;
			for(int i = 0, j = str.Length; i < j; i++)
			{
				buf += str[count - i];
			}
			
			return buf;
		}
		
		return str;
	}
	
	/// <summary>
	/// Counts how many characters in str equal ch; a null str throws.
	/// </summary>
	public static int GetEntryCmpCharOnString(char ch, string str)
	{
		int count = 0;
		for(int i = 0; i < str.Length; i++)
		{
			if(str[i] == ch)
				count++;
		}
		
		return count;
	}
	
	// 단위변환 int -> char
	public static string int_2_char(long nNumber, bool bWon, bool bPlus)
	{
		bool bMinus = false;
		int wcount = 0, count;
		int nIndex  = 0;
		
		// Zero-filled work buffers; the result is cut to count characters, so unused trailing
		// slots never reach the string.
		char[] buf = new char[25];
		char[] str = new char[25];
		for(int i = 0; i < 25; i++)
		{
			str[i] = '\0';
			buf[i] = '\0';
		}
		
		if(nNumber < 0) {
			bMinus = true;
			nNumber *= (-1);
		}
		
		while(true)
		{
			string k = (nNumber%10).ToString();
			str[nIndex++] = k[0];
			nNumber /= 10;
			
			if(nNumber != 0) {
				if(++wcount%3 == 0)
					str[nIndex++] = '.';
			}
			
			if(nNumber == 0)
				break;
		}
		
		count   = nIndex;
		int nCK = 0;
		
		if(bMinus) {
			buf[nCK++] = '-';
			// count tracks digits, dots and the sign so the final string length covers the prefix.
			count++;
		}
		else if(bPlus) {
			buf[nCK++] = '+';
			count++;
		}
		
		while(true)
		{
			// Walks the reversed digits backwards to restore normal order after the sign.
			if(--nIndex < 0)
				break;
			buf[nCK++] = str[nIndex];
		}
		
		string rt = new string(buf, 0, count);
		return rt;
	}
	
	/// <summary>
	/// Converts the first length entries with an unchecked cast by default, so values above
	/// int.MaxValue become negative. A buf shorter than length throws.
	/// </summary>
	public static int[] uint_2_int_Array(uint[] buf, int length)
	{
		int[] rt = new int[length];

		for(int i = 0; i < length; i++)
			rt[i] = (int)buf[i];

		return rt;
	}

    /// <summary>
    /// Builds a new stLEVEL and copies each of its eight fields from src.
    /// </summary>
    public static stLEVEL CloneStructLevel(stLEVEL src)
    {
        stLEVEL dest = new stLEVEL();

        dest.nLEVEL = src.nLEVEL;
        dest.nPOINT_H = src.nPOINT_H;
        dest.nPOINT_L = src.nPOINT_L;
        dest.nMIN_POINT_H = src.nMIN_POINT_H;
        dest.nMIN_POINT_L = src.nMIN_POINT_L;
        dest.nMAX_POINT_H = src.nMAX_POINT_H;
        dest.nMAX_POINT_L = src.nMAX_POINT_L;
        dest.nISLEVELUP = src.nISLEVELUP;

        return dest;
    }

    /// <summary>
    /// Builds a new stPHOTO_INFO and copies its three fields from src.
    /// </summary>
    public static stPHOTO_INFO CloneStructPhoto(stPHOTO_INFO src)
    {
        stPHOTO_INFO dest = new stPHOTO_INFO();

        dest.nCONN = src.nCONN;
        dest.szPHOTO = src.szPHOTO;
        dest.nPHOTOVER = src.nPHOTOVER;

        return dest;
    }

    public static void send_Config(stMYINFO pInfo)
    {
        S_INVITESETUP p = new S_INVITESETUP();
        // The invite flag is inverted: nINVITE is 1 when invites are allowed, while both message
        // fields are 1 when messages are disabled. req_Login sends the same mapping.
        p.nINVITE = pInfo.bDisInvite ? 0 : 1;
        p.nALLMESSAGE = pInfo.bDisAllMsg ? 1 : 0;
        p.nGAMEMESSAGE = pInfo.bDisGameMsg ? 1 : 0;
        p.nAVTIDX = pInfo.nCharacterNum;
        p.send();
    }
    // ~ PING
	public static void req_Ping()
	{
		S_PING s_PING = new S_PING();
		s_PING.send();
	}
	// ~ 채널 리스트 불러오기.
    public static void req_Channel_List(int nChannel)
	{
        S_LOBBYCHANNELLISTINFO p = new S_LOBBYCHANNELLISTINFO();
        p.nCHLVL = nChannel;
        p.send();
	}
	// ~ 채널 입장 요청
    public static void req_Channel_Entry(int nChannel)
	{
        S_CHECKINCHANNEL p = new S_CHECKINCHANNEL();
        p.nCHNO = nChannel;
        p.send();
	}
	// ~ 방 만들기 요청
	public static void req_MakeRoom(stMAKEROOM pR_Info)
	{
        // While a join is pending, room creation is ignored; only req_JoinRoom sets this flag.
        if (_bIsJoinRoom)
            return;

        S_GAMEROOMCREATE p = new S_GAMEROOMCREATE();
        p.szNAME = pR_Info.szName;
        p.szPWD = pR_Info.szPrivateNo;
        p.nMAX = pR_Info.nMaxUser;
        p.nOPEN = pR_Info.bOpen ? 1 : 0;
        p.nRULE1 = pR_Info.nRule1;
        p.nRULE2 = pR_Info.nRule2;
        p.nRULE3 = pR_Info.nRule3;
        p.nRULE4 = pR_Info.nRule4;
        p.nRULE5 = pR_Info.nRule5;
        p.nIPBLOCK = (pR_Info.bIpblock) ? 1 : 0;
        // Splits the stake into high and low halves of 100,000,000, the inverse of __INT64. For
        // example, 250000000 gives hi 2 and lo 50000000.
        p.nHIPANMONEY = (int)(pR_Info.nMoney / 100000000);
        p.nLOPANMONEY = (int)(pR_Info.nMoney % 100000000);
        p.nVIEWPEOPLE = pR_Info.nMaxWatcher;
        p.send();
	}
	// ~ 방 참가 요청
    public static void req_JoinRoom(int nNo, string pPass, bool bPlatinum_Invite)
	{
        if (_bIsJoinRoom)
            return;

        // Set before sending so a repeated join or create is ignored until the flag is cleared.
        _bIsJoinRoom = true;

        string szPass = string.Empty;
        if (!pPass.Equals(string.Empty))
        {       
            szPass = pPass;
        }

        S_INTOSESSIONROOM p = new S_INTOSESSIONROOM();
        p.nSESSIONINDEX = nNo;
        p.szPWD = szPass;
        p.nALZZAINVITE = bPlatinum_Invite ? 1 : 0;
        p.send();
	}
	// ~ 아이템 리스트 요청
	public static void req_ItemList(int nType)
	{
        S_ITEMLISTREQUEST p = new S_ITEMLISTREQUEST();
        p.nTYPE = nType;
        p.send();
	}
	// ~ 방에서 나가기 요청
	public static void req_RoomOut()
	{
		S_OUTTOSESSIONROOM s_OutRoom = new S_OUTTOSESSIONROOM();
		s_OutRoom.send();
	}
	// ~ 방에 입장하여 게임을 시작해야 먹힌다.
	public static void SendSync(int step)
	{
        S_GAMESINC p = new S_GAMESINC();
        p.nSTEP = step;
        p.send();
	}
	// ~ 유저 정보 요청
	public static void req_UserInfo(string pID)
	{
        S_LOBBYUSERINFOREQUEST p = new S_LOBBYUSERINFOREQUEST();
        p.szID = pID;
        p.send();
	}

	// ~ 초대 옵션
	public static void req_InviteOpen()
	{
		S_SESSIONINVITEREQUEST s_Invite = new S_SESSIONINVITEREQUEST();
		s_Invite.send();
	}
	// ~ 채팅 메시지 
	public static void req_ChatMsg(string str)
	{
        S_SESSIONCHATMSG p = new S_SESSIONCHATMSG();
        p.szCHATMSG = str;
        p.send();
	}
	// ~ 접속 요청
	public static void req_Login(string szID, string szPwd)
	{
        // Loads saved config switches into the player info. A value of 1 means true, and any other
        // value means false.
        stMYINFO m_pStMyInfo = stMyInfo; // Load
        m_pStMyInfo.bFullScreen = (Config.getInt(CONFIGIDX.FULLSCREEN) == 1) ? true : false;
        m_pStMyInfo.bDisInvite = (Config.getInt(CONFIGIDX.DIS_INVITE) == 1) ? true : false;
        m_pStMyInfo.bDisAllMsg = (Config.getInt(CONFIGIDX.DIS_ALLMSG) == 1) ? true : false;
        m_pStMyInfo.bDisGameMsg = (Config.getInt(CONFIGIDX.DIS_GAMEMSG) == 1) ? true: false;
        m_pStMyInfo.bSound = (Config.getInt(CONFIGIDX.SOUND) == 1) ? true : false;
        m_pStMyInfo.bVoice = (Config.getInt(CONFIGIDX.VOICE) == 1) ? true : false;
        m_pStMyInfo.nCharacterNum = Config.getInt(CONFIGIDX.CHARACTERNUM);
        m_pStMyInfo.bAutoShow = (Config.getInt(CONFIGIDX.AUTOSHOW) == 1) ? true: false;
        // Writes the edited copy back so the changes hold even if stMYINFO is a value type.
        stMyInfo = m_pStMyInfo;

		S_CONNECTREQUEST s_Connect = new S_CONNECTREQUEST();
		s_Connect.szID = szID;
		s_Connect.szPWD = szPwd;
		s_Connect.nCHANNELNO = loginChannel;
        s_Connect.nINVITESETUP = m_pStMyInfo.bDisInvite ? 0 : 1;
        s_Connect.nALLMESSAGE = m_pStMyInfo.bDisAllMsg ? 1 : 0;
        s_Connect.nGAMEMESSAGE = m_pStMyInfo.bDisGameMsg ? 1 : 0;
		// Sends the language's numeric enum value, and nAVTIDX carries the device type code rather
		// than the avatar index.
		s_Connect.nVOICENUM = (int)curLanguage;
		s_Connect.nAVTIDX = GET_DEVICETYPE_CODE();
		s_Connect.szPROVIDEID = partnerID;
		s_Connect.szVERSION = "S"+ GetGameCode() + "." + thisVer;
		s_Connect.send();
	}
    
    public static void rec_FreeMoney(ByteBuffer[] bBuffer)
    {
        R_FREEMONEYSETCOMPLETE info = new R_FREEMONEYSETCOMPLETE(bBuffer);
        long nMoney = __INT64(info.nFREEMONEY_H, info.nFREEMONEY_L);
        // Remaining free claims are saved minus used. For example, 5 saved and 2 used shows 2.
        int nRemain = info.nSAVECNT - info.nUSECNT;
        string msg = LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREELINE1) + " " + GetMoneyString(nMoney) + LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREELINE2)
                      + " " + nRemain.ToString() + LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREELINE3);
        
        PANMsgBox.Instance.MessageBox(LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_FREETITLE), msg);

        // refresh money
        S_USERINFOREFRESH send = new S_USERINFOREFRESH();
        // Asks the server for fresh user info after the grant so the displayed money updates.
        send.send();
    }
    
    public static void rec_FreeMoney_Error(ByteBuffer[] bBuffer)
    {
        R_FREEMONEYSETERROR info = new R_FREEMONEYSETERROR(bBuffer);
        // Shows the server's error text with an empty title.
        PANMsgBox.Instance.MessageBox(string.Empty, info.szERRMSG);
    }

    public static bool isPlatformMobile()
    {
        if (Application.platform == RuntimePlatform.Android ||
            Application.platform == RuntimePlatform.IPhonePlayer)
            return true;
        else
            return false;
    }

    public static bool isPlatformAndroid()
    {
        if (Application.platform == RuntimePlatform.Android)
            return true;
        else
            return false;
    }
    
    public static bool isPlatformIOS()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            return true;
        else
            return false;
    }

    public static bool isPlatformWeb()
    {
        if (Application.platform == RuntimePlatform.WindowsWebPlayer ||
            Application.platform == RuntimePlatform.OSXWebPlayer)
            return true;
        else
            return false;
    }

    /// <summary>
    /// True only on a web player when bIsFacebookWebClient is set, so it is a subset of
    /// isPlatformWeb.
    /// </summary>
    public static bool isPlatformFBWeb()
    {
        if (Application.platform == RuntimePlatform.WindowsWebPlayer ||
            Application.platform == RuntimePlatform.OSXWebPlayer)
        {
            if (bIsFacebookWebClient)
                return true;
            else
                return false;
        }
        else
            return false;
    }

    // ~ 디바이스 타입 코드 설정 DeviceType(PC, Android, iOS, FacebookWeb, Web)
    public static int GET_DEVICETYPE_CODE()
    {
        int nCode=0;

        if (isPlatformAndroid())
        {
            nCode = (int)DEVICE_TYPE.ANDROID;
        }
        else if (isPlatformIOS())
        {
            nCode = (int)DEVICE_TYPE.IOS;
        }
        else if(isPlatformFBWeb())
        {
            nCode = (int)DEVICE_TYPE.FB_WEB;
        }
        else if( isPlatformWeb())
        {
            nCode = (int)DEVICE_TYPE.GAME_WEB;
        }
        else
        {
            nCode = (int)DEVICE_TYPE.PC_WINDOWS;
        }

        return nCode;
    }
}

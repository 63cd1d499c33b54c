using UnityEngine;
using LitJson;


/// <summary>
/// LOGOUT is 0, so a default value means logout rather than quit.
/// </summary>
public enum OUT_TYPE
{
    LOGOUT = 0,
    QUIT,
}

/// <summary>
/// NULL is 0 and marks "no message". Real message kinds start at 1.
/// </summary>
public enum MSG_TYPE
{
    NULL = 0,
    QUIT,
    LOGIN,
}

/// <summary>
/// Members are implicit and ordered from no processing to All.
/// </summary>
public enum ProcessingType
{
	None,
	OnlyResolutionRevision,
	OnlyNguiKindsProcessing,
	All,
}

namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG,
	}
}

public struct stImgSet
{
	public string szImg;
	public Rect rtRect;
}

public struct stTextSet
{
	public string szText;
	public string szFont;
	public Rect rtRect;
}

public struct stTextureSet
{
	public Texture tTex;
	public Rect rtRect;
}

public struct stDownloadedEventArg
{
	public string name;
	public Texture tex;
}

public struct stCol
{
	public string szContent;
	public string szImg;
}

/// <summary>
/// A value type. Copies made on assignment do not share edits; only the string fields are
/// references.
/// </summary>
public struct stINVITEMSG
{
	public string szID;
	public int nSEX;
	public stLEVEL stLV;
	public stPHOTO_INFO stPHOTO;
	public int nGAME;
	public int nWIN;
	public int nLOSE;
	public int nHPOINT;
	public int nLPOINT;
	public int nNO;
	public string szPWD;
	public int nHIPANMONEY;
	public int nLOPANMONEY;
	public int nRULE1;
	public int nRULE2;
	public int nRULE3;
	public int nRULE4;
	public int nRULE5;
	public int nPlatinum;
	public int nAVTIDX;
	public string szAVB;	
}

/// <summary>
/// EMPTY is 0, so a default room state reads as empty.
/// </summary>
public enum ROOM_STAT 
{
	EMPTY = 0,
	WAIT,
	FULL,
}

/// <summary>
/// A large value type. Passing it by value copies every field, so changes made through a copy are
/// not seen by the original.
/// </summary>
public struct stMYINFO
{
	public string szId;
	public string szTeam;
	public string szPwd;
	public string szComId;
	public string szIp;
	public string szIpTrick;
	public int nPort;
	public string szName;
	public int nYear;
	public int nMon;
	public int nDay;
	public stLEVEL stLV;
	public stPHOTO_INFO stPHOTO;
	public int nShow;
	public int nUrlNum;
	public int nAwayState;
	public int nPlatinum;
	public int nChannel;
	public string szHostIp;
	public string szChannelName;
	public string szHOME;
	public int nGameCnt;
	public int nGameWin;
	public int nGameLose;
	public int nSuperRoom;
	public int nGamePoint;
	public int nSex;
	public int nAge;
	public int nLevel;
	public int nDisconnect;
	public int nHiMoney;
	public int nLoMoney;
	public int nCurUser;
	public int nMaxUser;
	public int nChLevel;
	public int nTeam;
	public int nAutoBet;
	public int nAutoMade;
	public int nChatColor;
	public long n64Money;
	public Rect rtId;
	public Rect rtNick;
	public Rect rtMoney;
	public Rect rtLevel;
	public Rect rtScore;
	public Rect rtAvt;
	public bool bStoryHide;	
	public string szAVB;
	public bool bIsProfile;
	public bool bDontShow;
	public bool bAutoShow;
	public bool bAdmin;
	public bool bViewMode;
	public bool bHost;
	public bool bKickOut;
	public bool bDisInvite;
	public bool bDisGameMsg;
	public bool bDisAllMsg;
	
	public bool bFullScreen;
	public bool bSound;
	public bool bVoice;
	public int nVoiceNum;
	public int nKeyType;
	public int nCharacterNum;
}

/// <summary>
/// The away timers are floats, although the dw prefix suggests otherwise.
/// </summary>
public struct stAWAY_STATE
{
    /// <summary>
    /// 타이머 다시 체크할지.
    /// </summary>
	public bool bAwayCheck;
	public bool bIsAway;
	public float dwAwayAction;
	public bool bNoInput;
	public bool bActionDlg;	
	public float dwAction;
	public bool bgame_KeyInput;
	public bool bgame_bSendExit;	
}


public struct stUSERINFO
{
	public string szId;
	public string szIp;
	public int nSerial;
	public int nIndex;	
	public int nSex;	
    public string szLevel;
	public int nHiMoney;
	public int nLoMoney;
	public long n64Money;
	public long n64SaveMoney;
	public int nInvite;
	public int nGameCnt;
	public int nGameWin;
	public int nGameLose;
	public int nState;
	public int nHost;
	public string szSex;
	public int nVoiceNum;
	public int nLevel;
	public int nCurWinCnt;
	public int nDealer;
	public int nPointX;
	public int nPointY;
	public int nCount;
	public int nAdmin;
	public int nAwayState;
	public bool bIsProfile;
	public bool bNamePublic;
	public bool bPlay;
	public int nPlatinum;
}

/// <summary>
/// nUserCount is kept separately from the array length. Loops should stop at nUserCount so that
/// unused slots in stUser are never read; stUser is null until it is assigned.
/// </summary>
public struct stALLUSER
{
    /// <summary>
    /// 각 유저의 정보.
    /// </summary>
	public stUSERINFO[] stUser;
	/// <summary>
	/// Stays at or below stUser.Length for indexing into the array.
	/// </summary>
	public int nUserCount;
	/// <summary>
	/// The index of the first row shown in a scrolled list.
	/// </summary>
	public int nTopLine;
}

/// <summary>
/// eNONE is last, so it also equals the number of real shop items, 3.
/// </summary>
public enum SHOP_ITEM
{
	eHEART,
	eCASH,
	eCOIN,
	eNONE
}

/// <summary>
/// Indexes into the localized interface text table. Each value is the row position, so inserting a
/// member or renumbering one shifts every text after it to the wrong string.
/// </summary>
public enum LTEXTUIIDX
{
    COMMON_B_OK = 0,
    COMMON_B_CANCEL = 1,
    COMMON_B_CLOSE = 2,
    COMMON_T_ON = 3,
    COMMON_T_OFF = 4,
    COMMON_T_FRIEND = 5,
    COMMON_T_EMAIL_COLON = 6,

    COMMON_T_ID = 7,
    COMMON_T_PWD = 8,
    COMMON_T_PWDCONFIRM = 9,
    COMMON_T_CMND = 10,
    COMMON_T_EMAIL = 11,
    COMMON_T_PHONE = 12,
    COMMON_T_NICKNAME = 13,
    COMMON_T_SEX = 14,
    COMMON_T_MALE = 15,
    COMMON_T_FEMALE = 16,
    COMMON_T_LEVEL = 17,
    COMMON_T_WIN = 18,
    COMMON_T_LOSE = 19,
    COMMON_T_GOLD = 20,
    COMMON_T_MISSION = 21,
    COMMON_T_TRADITION = 22,
    COMMON_T_MISSION_BIXA = 23,
    COMMON_T_TRADITION_BIXA = 24,
    COMMON_T_HEART_PHOM = 25,
    COMMON_T_CLASSIC_PHOM = 26,
    COMMON_T_ATTACHALL_PHOM = 27,
    COMMON_T_ATTACHMINE_PHOM = 28,
    COMMON_T_ONCASH = 29,
    COMMON_T_RULE = 30,
    COMMON_T_RULE_2 = 31,
    COMMON_T_ALLANTI = 32,
    COMMON_T_ALLUSER = 33,
    COMMON_T_ALLUSER_2 = 34,
    COMMON_T_5POKER = 35,
    COMMON_T_7POKER = 36,
    COMMON_T_5_TAY = 37,
    COMMON_T_0ANTE = 38,
    COMMON_T_BUY_GOLD = 39,
    COMMON_T_CUTTIME = 40,
    COMMON_T_REPLY = 41,
    COMMON_T_LOBBY = 42,
    COMMON_T_ROOM = 43,
    COMMON_T_VERSION = 44,

    /// <summary>
    /// These members are spelled COMMOM. Code refers to them by that exact name.
    /// </summary>
    COMMOM_T_N_HOLLA = 45,
    COMMOM_T_N_SAMCO = 46,
    COMMOM_T_N_TULOKHO = 47,
    COMMOM_T_N_MAUBINH = 48,
    COMMOM_T_N_COVUA = 49,
    COMMOM_T_N_COTUONG = 50,

    COMMON_T_HEART = 51,
    COMMON_T_HEART_MAX = 52,
    COMMON_T_RESETTIME_DAY = 53,
    COMMON_T_RESETTIME_HOUR = 54,
    COMMON_T_RESETTIME_MIN = 55,


    LOGIN_B_LOGIN = 56,
    LOGIN_B_FINDPWD = 57,
    LOGIN_B_FACEBOOK = 58,
    LOGIN_B_JOIN = 59,
	LOGIN_B_GUEST_START = 60,
	LOGIN_B_TRY = 61,	

    LOGIN_T_RULE_INFO = 62,
    LOGIN_T_TITLE = 63,
    LOGIN_T_ID = 64,
    LOGIN_T_PW = 65,
    LOGIN_T_FORGOT_INFO = 66,
    LOGIN_T_OTHER_GAMES = 67,

    EXIT_T_EXITCONFIRM = 68,
    EXIT_T_LOGOUTCONFIRM = 69,

    FINDPWD_T_TITLE = 70,
    FINDPWD_T_MSG = 71,

    CHECKPWD_T_TITLE = 72,
    CHECKPWD_T_WRONG = 73,


    REGISTER_T_TITLE = 74,
    REGISTER_T_SMS = 75,
    REGISTER_T_EMAIL_INFO = 76,
    REGISTER_T_SMS_INFO = 77,
    REGISTER_B_OK = 78,

    USERINFO_T_GAMECOUNT = 79,


    LOBBY_B_MAKEROOM = 80,
    LOBBY_B_QUICKJOIN = 81,
    LOBBY_T_ROOMA_NO = 82,
    LOBBY_T_ROOMA_OPTION = 83,
    LOBBY_T_ROOMA_USERS = 84,
    LOBBY_T_ROOMA_INFO_N = 85,
    LOBBY_T_ROOMA_INFO_T = 86,
    LOBBY_T_ROOMB_STATE = 87,
    LOBBY_T_ROOMB_USERS = 88,
    LOBBY_T_ROOMB_I_TIME = 89,
    LOBBY_T_ROOMB_I_TIME2 = 90,
    LOBBY_T_ROOMB_I_RETU = 91,


    INVITEMSG_T_TITLE = 92,
    INVITEMSG_T_MSG = 93,
    INVITEMSG_T_PROFILE = 94,
    INVITEMSG_T_GAMERECORD = 95,
    INVITEMSG_T_RULE = 96,
    INVITEMSG_T_RULE_2 = 97,


    LOADING_T_ISLOADING = 98,
    LOADING_T_ISLOGIN = 99,

    

	MAKEROOM_T_TITLE = 100,
	MAKEROOM_T_ANTE = 101,
	MAKEROOM_T_RULE = 102,
	MAKEROOM_T_MAXUSER = 103,
    MAKEROOM_T_PW = 104,    
    MAKEROOM_T_5POKERHIDDENRULE = 105,
    MAKEROOM_B_5POKERHIDDEN = 106,
    MAKEROOM_B_5POKEROPEN = 107,
    MAKEROOM_L_5POKERHIDDEN = 108,
    MAKEROOM_L_5POKEROPEN = 109,


    AVATAR_T_TITLE = 110,	
	AVATAR_T_MINITITLE_PHOTOUPLOAD = 111,
    AVATAR_T_MINITITLE_PHOTOUPLOAD_ONLY_FACEBOOK = 112,
    AVATAR_T_MINITITLE_DEFAULT_AVT = 113,
    AVATAR_B_SELECT_PHOTO = 114,
    AVATAR_B_UPLOAD_PHOTO = 115,
    AVATAR_WARNING_T_TITLE = 116,
    AVATAR_WARNING_T_INFO = 117,
    AVATAR_WARNING_B_TAKEPHOTO = 118,
    AVATAR_WARNING_B_TAKEALBUM = 119,
	AVATAR_T_WAIT_UPLOAD = 120,
	AVATAR_T_APPROVED = 121,
	AVATAR_T_REJECTED = 122,
	AVATAR_T_WAIT_APPROVED = 123,
	AVATAR_B_CHANGE_PW = 124,
	AVATAR_B_CHANGE_EMAIL = 125,
	AVATAR_T_CHGEM_TITLE = 126,
	AVATAR_T_CHGEM_EMAIL = 127,
	AVATAR_T_CHGEM_E_INFO = 128,
	AVATAR_T_CHGPW_TITLE = 129,
	AVATAR_T_CHGPW_CUR = 130,
	AVATAR_T_CHGPW_NEW = 131,
	AVATAR_T_CHGPW_NEWC = 132,
	AVATAR_T_CHGPW_INFO = 133,


    CHANNEL_T_TITLE = 134,
    CHANNEL_T_MINITITLE_CHANNEL = 135,
    CHANNEL_T_MINITITLE_USER = 136,


    OPTION_T_TITLE = 137,        
    OPTION_T_BAR_VERSION = 138,
    OPTION_T_VERSION = 139,
	OPTION_B_UPDATEVERSION = 140,	
    OPTION_T_BAR_LANGUAGE = 141,
    OPTION_T_BAR_CONFIG = 142,
    OPTION_T_VOLUME = 143,
    OPTION_T_VIBE = 144,
    OPTION_T_BAR_INVITE = 145,
    OPTION_T_INVITE_EMAIL = 146,
    OPTION_T_INVITE_SMS = 147,
    OPTION_T_INVTTE_FACEBOOK = 148,
    OPTION_T_BAR_SUPPORT = 149,
    OPTION_T_TEL = 150,
    OPTION_T_WEBSITE = 151,
    OPTION_T_BAR_ACCOUNT = 152,
    OPTION_T_FACEBOOK_LOGOUT = 153,
    OPTION_T_JANG_ANTE = 154,
    OPTION_T_JANG_TIME = 155,
    OPTION_T_JANG_CHANCE = 156,
    OPTION_T_BAR_PUSH = 157,


	OPTION_B_SOUND_BGM = 158,
	OPTION_B_SOUND_EFFECT = 159,


    STORE_T_TITLE = 160,
    STORE_T_SMS_TITLE = 161,    
	STORE_B_CHARGE_SMS = 162,
	STORE_B_CHARGE_ONCASH = 163,    
    STORE_T_FREEMONEY = 164,
	STORE_T_PPCARD = 165,
	STORE_T_PPCARD_KIND = 166,
	STORE_T_PPCARD_NUM = 167,
	STORE_T_PPCARD_CODE = 168,
	STORE_B_BUY = 169,
	STORE_B_SMSPAY = 170,
	STORE_B_PPCARD = 171,
    STORE_SMS_CHG_INFO = 172,
    STORE_TB_TY_ONCASH = 173,
    STORE_TB_TY_PARTNER = 174,
    STORE_TB_FD_VND = 175,
    STORE_TB_FD_CASH = 176,
	STORE_SMS_INFO = 177,

    INPUT_NICKNAME_INFO = 178,
    CHECK_WIFI_3G_NET = 179,

    SET_PHOTO_INFO_WEB = 180,

    PHONE_CHECK_TITLE = 181,
    PHONE_GIFT_INFO = 182,
    PHONE_CHECK_IN_MSG = 183,
    PHONE_CHECK_REQ = 184,
    PHONE_CHECK_IN_CODE = 185,
    PHONE_CHECK_AUTH = 186,
    PHONE_CHECK_NOT_REC_1 = 187,
    PHONE_CHECK_NOT_REC_2 = 188,
    PHONE_CHECK_NOT_REC_3 = 189,
    PHONE_CHECK_RE_REQ = 190,


    MAINHOME_B_START = 191,
    MAINHOME_BTN_MYINFO = 192,
    MAINHOME_BTN_FRIENDS = 193,
    MAINHOME_BTN_SHOP = 194,
    MAINHOME_BTN_NOTICE = 195,
    MAINHOME_BTN_OPTION = 196,
    MAINHOME_BTN_OTHER = 197,
    MAINHOME_INFO_PHOTO = 198,
    MAINHOME_INFO_GB_MSG1 = 199,
    MAINHOME_INFO_GB_MSG2 = 200,
    MAINHOME_INFO_GB_EMPTY = 201,
    MAINHOME_INFO_LINKREQ = 202,
    MAINHOME_RANKING_TITLE = 203,
    MAINHOME_GOLDBOX_TITLE = 204,
    MAINHOME_GOLDBOX_ALL = 205,
    MAINHOME_ITEM_TITLE = 206,
    MAINHOME_RANK_BTN_AUTH = 207,
    MAINHOME_RANK_BTN_PB = 208,
    MAINHOME_RANK_BTN_FB = 209,
    MAINHOME_RANK_BTN_ON = 210,
    MAINHOME_RANK_BTN_IF = 211,
    MAINHOME_T_RANKCHANGE = 212,
    MAINHOME_T_FREEGOLD_INFO = 213,
    MAINHOME_T_FREEGOLD = 214,
    MAINHOME_SEL_CH = 215,

    MAINHOME_INVITE_INFO = 216,
    MAINHOME_I_TOTAL = 217,


    MYINFO_TITLE = 218,
    MYINFO_ENTER_INFO = 219,   
    MYINFO_IN_MAX_40 = 220,
    MYINFO_SW_MESSAGE = 221,
    MYINFO_SW_ADDFRIENDS = 222,
    MYINFO_BTN_LINKAGE = 223,
    MYINFO_BTN_LOGOUT = 224,
    MYINFO_BESTSCORE = 225,


    LINKAGE_COMPLETE = 226,
    LINKAGE_PHONEBOOK_TITLE = 227,
    LINKAGE_BTN_PHONE = 228,
    LINKAGE_BTN_AB = 229,
    LINKAGE_BTN_OG = 230,
    LINKAGE_BTN_FB = 231,
    LINKAGE_PHONEBOOK_MSG = 232,
    LINKAGE_PHONE_INFO = 233,
    LINKAGE_PHONEBOOK_INFO = 234,
    LINKAGE_ONGAME_INFO = 235,
    LINKAGE_FACEBOOK_INFO = 236,
    LINKAGE_ONGAME_IDPW_ERR = 237,
    LINKAGE_FB_TO_ONGAME_1 = 238,
    LINKAGE_FB_TO_ONGAME_2 = 239,
    LINKAGE_FB_TO_ONGAME_INFO = 240,
    LINKAGE_FB_TO_ONGAME_OK = 241,

    
    FRIENDS_TITLE = 242,   
    FRIENDS_BLOCK_QA = 243,
    FRIENDS_BLOCK_QA_INFO = 244,
    FRIENDS_T_FRIENDS = 245,
    FRIENDS_T_MESSAGE = 246,
    FRIENDS_T_BLOCKLIST = 247,
    FRIENDS_B_UNBLOCK = 248,
    FRIENDS_M_MESSAGE_INFO = 249,
    FRIENDS_T_FIND = 250,
    FRIENDS_B_FIND = 251,
    FRIENDS_I_FIND_INPUT = 252,
    FRIENDS_NO_MSG = 253,


    OTHER_TITLE = 254,
    OTHER_T_PLAY = 255,
    OTHER_T_CURRENT = 256,
    OTHER_T_INSTALL = 257,


    NOTICE_TITLE = 258,
    NEWS_T_NOTICE = 259,
    NEWS_T_EVENT = 260,


    RECOMMEND_T_TITLE = 261,
    RECOMMEND_T_SMS = 262,
    RECOMMEND_T_FB = 263,
    RECOMMEND_T_EMAIL = 264,
    RECOMMEND_T_SEND = 265,
    RECOMMEND_I_SMS = 266,
    RECOMMEND_I_FB = 267,
    RECOMMEND_I_EMAIL = 268,
    REPLY_INPUT_INFO = 269,
    REPLY_WEB_INFO = 270,


	PPCARD_T_VALUE = 271,
	PPCARD_RESULT_ERR_1 = 272,
	PPCARD_RESULT_ERR_2 = 273,


    USERINFO_T_BESTSCORE = 274,
    UI_SEND = 275,


    SELECT_FACEBOOK_INFO_1 = 276,
    SELECT_FACEBOOK_INFO_2 = 277,
    FACEBOOK_FRIENDS = 278,
    UI_SELECT_ALL = 279,
    FIND_FAIL = 280,

	OPTION_T_POLICY = 281,

	OPTION_T_SHORTCUT = 282,

    /// <summary>
    /// T_MAX is one past the last index, 283. It can be used as the table size or as a loop bound.
    /// A new text goes in before it, and T_MAX is raised to match.
    /// </summary>
    T_MAX = 283,
}

/// <summary>
/// Starts at 1, so 0 never matches a member and can mean "unset".
/// </summary>
public enum RESULT 
{
    B_OK = 1,
    I_RANK1,
    I_RANK2,
    I_RANK3,
    /// <summary>
    /// After I_RANK4 (5), the per-seat fields come in blocks of five: spade, clover, diamond,
    /// heart, no-entry. Seat n's block starts at 6 + 5*(n-1), so I_2P_SPADE1 is 6, I_2P_SPADE2 is
    /// 11, and I_P_NOENTRY4 is 25.
    /// </summary>
    I_RANK4,
    I_2P_SPADE1,
    I_2P_CLOVER1,
    I_2P_DIAMOND1,
    I_2P_HEART1,
    I_P_NOENTRY1,
    I_2P_SPADE2,
    I_2P_CLOVER2,
    I_2P_DIAMOND2,
    I_2P_HEART2,
    I_P_NOENTRY2,
    I_2P_SPADE3,
    I_2P_CLOVER3,
    I_2P_DIAMOND3,
    I_2P_HEART3,
    I_P_NOENTRY3,
    I_2P_SPADE4,
    I_2P_CLOVER4,
    I_2P_DIAMOND4,
    I_2P_HEART4,
    I_P_NOENTRY4,
    /// <summary>
    /// A_POINT follows the four seat blocks and has the value 26.
    /// </summary>
    A_POINT,
    I_MISSION_MULTI,
	I_SP_WIN,
}
/// <summary>
/// END follows the three answers and can bound them.
/// </summary>
public enum QA_ACK
{
    YES = 0,
    NO,
    OK,
    END,
}
/// <summary>
/// Starts at 1, so the values do not line up with RecommendListType, where SMS is 0. Convert
/// explicitly between the two.
/// </summary>
public enum WEB_MSG
{
    SMS = 1,
    EMAIL,
    FACEBOOK,
}

/// <summary>
/// A parameterless callback used for protocol events. Invoking it when no handler is attached
/// throws, so callers check it for null first.
/// </summary>
public delegate void ProtocolEventCall();

/// <summary>
/// Wire codes for server messages. Every member has an explicit value, so the order of members here
/// does not matter, but a value must never be changed, because the server sends and expects these
/// exact numbers.
/// </summary>
public enum PK
{
    /// <summary>
    /// The 3001 to 3010 block is the dialog and push message group. Lobby codes start at 1001 and
    /// in-room session codes start at 1501.
    /// </summary>
    R_ONEUSERDISCONNECT = 3002,
    R_ONEUSERMESSAGESEND = 3004,// 접속자 1명이 보낸 메시지
    R_PUSHMESSAGESEND = 3006,// PUSH보낸 메시지
    R_ALLDLGUSERMESSAGESEND = 3008,// 다이얼로그 접속자 모두에게 보낸 메시지

    // 로비 프로토콜.
    R_CONNECTED = 1001,// 로비 서버에 정상적으로 접속 완료.
    R_CONNECTREQUEST = 1003,
    R_CONNECTREQUESTERROR = 1004,
    R_LOBBYUSERLIST = 1007,
    R_LOBBYROOMLIST = 1008,
    R_ONEUSERINSERT = 1009,
    R_ONEUSERDELETE = 1010,
    R_CHATMESSAGE = 1012,
    R_GAMEROOMCREATE = 1014,
    R_GAMEROOMCREATEERROR = 1015,
    R_GAMEROOMONEINSERT = 1016,
    R_GAMEROOMONEDELETE = 1017,

    S_ONEUSERDISCONNECT = 3001,// 다이얼로그 나가기
    S_ONEUSERMESSAGESEND = 3003,// 접속자 1명 전송
    S_PUSHMESSAGESEND = 3005,// PUSH전송
    S_ALLDLGUSERMESSAGESEND = 3007,
    S_USERSERVICESTOP = 3009,
    S_DELETEROOM = 3010,// 다이얼로그 모드나가기

    S_CONNECTREQUEST = 1002,
    S_DISCONNECTED = 1005,
    S_PING = 1006,
    S_CHATMESSAGE = 1011,

    S_GAMEROOMCREATE = 1013,// 방생성요청

    S_BADIDSINGO = 1018,
    R_LOBBYUSERINFOMOD = 1019,// 친구 신청시 로비 유저 정보 수정
    R_GAMEROOMINVITE = 1020,// 초대창

    R_LOBBYROOMMOD = 1021,// 방의 정보를 갱신합니다. 방.

    S_LOBBYUSERINFOREQUEST = 1022,// 유저 정보 검색

    R_LOBBYUSERINFOREQUEST = 1023,// 유저 정보

    /// <summary>
    /// This error arrives only when the user being looked up is not there to answer, so a handler
    /// should treat it as "not found" and not as a connection fault.
    /// </summary>
    R_LOBBYUSERINFOREQUESTERROR = 1024,// 유저 정보 오류는 보낸 대상이 없을경우에 옵니다.

    S_INVITESETUP = 1025,// 초대 가능 여부 설정
    R_INVITESETUP = 1026,// 초대 가능 여부

    S_JACKPOT_OPEN = 1027,// 잭팟정보요청
    R_JACKPOTREFRESH = 1028,// 잭팟정보

    S_LOBBYJJOKJIMESSAGE = 1029,// 로비 쪽지 전송
    R_LOBBYJJOKJIMESSAGE = 1030,// 로비 쪽지 결과
    R_LOBBYJJOKJIMESSAGEERROR = 1031,// 로비 쪽지 결과

    S_LOBBYONECHATMSG = 1032,// 로비 1:1채팅 채팅 정보
    R_LOBBYONECHATMSG = 1033,// 로비 1:1채팅 채팅 정보

    S_LOBBYEMOTICONSEND = 1034,// 로비 이모티콘 정보 보내기
    R_LOBBYEMOTICONSEND = 1035,// 로비 이모티콘 정보 받기

    S_LOBBYAVATARPOSITION = 1036,// 로비에서 에이터 위치 이동 요청하기
    R_LOBBYAVATARPOSITION = 1037,// 로비에서 에이터 위치 이동 받기

    S_LOBBYCHANNELLISTINFO = 1038,// 채널 정보 요청
    R_LOBBYCHANNELLISTINFO = 1039,// 채널 정보 받음

    S_CHECKINCHANNEL = 1040,// 현재 채널 정보 요청

    R_CHECKINCHANNEL = 1041,// 현재 채널 정보 받음

    S_SUPERHOSTISUSEDREQUEST = 1042, // 슈퍼호스트 사용하기

    R_SUPERHOSTINFO = 1043,

    R_SUPERHOSTUSEERROR = 1044,

    S_GAMEATTACKREQUEST = 1045,// 상대방 돈 뺏기 신청
    R_GAMEATTACKREQUEST = 1046,// 대화창 : 2번이상 돈 뺏기 신청시 에러

    S_GAMEATTACKREJECT = 1047,// 대화창 : 돈뺏기 거부

    R_GAMEATTACKREJECT = 1048,

    S_GAMEATTACKOK = 1049,// 대화창 : 돈뺏기 허락

    R_GAMEATTACKERROR = 1050,

    R_FREEMONEYSETCOMPLETE = 1051,// 대화창 돈준다.
    R_FREEMONEYSETNOTCOMPLETE = 1052,
    R_FREEMONEYSETERROR = 1053,

    S_ITEMLISTREQUEST = 1054,// 아이템 목록요청
    R_ITEMLIST = 1055,

    S_ITEMUSE = 1056,
    R_ITEMUSE = 1057,

    R_ITEMUSEERROR = 1058,// 아이템 사용에러

    S_AWAYUSER = 1059,// 잠수모드 돌입
    R_AWAYUSER = 1060,

    R_RETURNUSEDTIME = 1061,// 남은시간돌아오기

    R_REQCLOSECLIENT = 1062,// 서버 점검 완료

    S_ADMINCHANGE = 1063,// 관리자 변경

    S_WEBSESSION = 1064,// 웹등으로 로그인 되었습니다.

    R_WEBSESSION = 1065,// 다른 웹등으로 재 로그인 되었습니다.

    S_USERINFOREFRESH = 1066,// 사용자 정보 다시 받기 퀘스트 완료시

    R_ANTE = 1067,// 앤티 바뀜 플레이어 작업시 반영해야함.

    R_PING = 1068,// 클라이언트 PING 시간

    S_GOLD_INFO = 1069,// 골드 정보 받기
    R_GOLD_INFO = 1070,// 골드 정보

    S_REQ_VERSION = 1071,// 클라이언트 버전체크
    R_VERSION = 1072,// 클라이언트 버전 체크

    S_REQ_FREEEMONEY = 1073,// 무상 경품 넣기
    S_REQ_LISTINFO = 1074,// 아바타 정보 받기
    S_REQ_AVTINFO = 1075,// 아바타 정보 받기
    R_AVTINFO = 1076,// 아바타 정보 받기

    S_REQ_MYAVTINFO = 1077,// 내 아바타 DB 저장요청 : 사진 업로드 요청 받기
    S_PING_DEALY = 1078,// 서버에 딜레이 보내줌

    S_SET_NICKNAME = 1079,// 닉네임 설정
    R_SETNICK_ERR = 1080,// 닉네임 설정 에러
    R_SETNICK_OK = 1081,// 닉네임 설정 정상완료

    /// <summary>
    /// This member is listed before R_ADDROOMLIST but has the higher value, 1083 against 1082. Code
    /// that needs numeric order has to sort by value, not by position in the source.
    /// </summary>
    S_REQ_SAVE_TRANSACID = 1083,// 구매요청후 transaction id 및 구매 sc_no 저장

    R_ADDROOMLIST = 1082,// 채널리스트 중 방정보 리스트

    S_REQ_SENDLIKE = 1084,// 좋아요 선물하기
    R_REQ_SENDLIKE = 1085,// 좋아요 선물

    S_REQ_SENDMESSAGE = 1086,// 마이룸 방명록 작성 요청
    R_REQ_SENDMESSAGE = 1087,	// 마이룸 방명록 작성 요청 결과


    /// <summary>
    /// The room session block starts here at 1501. Keep new room messages above 1500 so they do not
    /// collide with lobby codes.
    /// </summary>
    S_INTOSESSIONROOM = 1501,// 방속에 입장하다
    R_INTOSESSIONROOMOK = 1502,// 방속에 입장하다
    R_GAMEUSERLIST = 1503,// 방속에 유저 정보를 보냅니다.
    R_INTOSESSIONROOMERROR = 1504,//  방에 입장했을때 오류가 나올대
    R_OTHERPLAYERJOINED = 1505,
    R_OTHERPLAYERLEFT = 1506,
    S_OUTTOSESSIONROOM = 1507,
    R_OUTTOSESSIONROOMERROR = 1508,

    S_SESSIONINVITEREQUEST = 1509,// 초대창 허용여부 요청

    R_SESSIONINVITEREQUEST = 1510,//  초대창 허용여부 여청

    S_SESSIONINVITE = 1511,//  보낸 사람이 초대창 보냄

    R_SESSIONINVITE = 1512,// 보낸 사람이 초대창을 받았어요

    R_SESSIONINVITEERROR = 1513,//  보낸 사람이 초대창 오류 수신    이미 초대창을 보내시었습니다

    S_SESSIONGAMEDATA = 1514,

    R_SESSIONGAMEDATA = 1515,

    R_SESSIONALLMESSAGE = 1516,

    R_PLAYERINFOMOD = 1517,

    R_CURRENTJACKPOTPOINT = 1518,//  현재 잭팟 가치

    S_GAMESTART = 1519,

    R_GAMESTART = 1520,

    R_GAMESTARTERROR = 1521,

    R_MAKENORMALGAMEROOM = 1522,//  일반 방 만들기

    S_VIEWPEOPLECHANGE = 1523,//  웹보기 옵션 변경

    R_VIEWPEOPLECHANGE = 1524,//  웹보기 옵션 변경

    S_SESSIONCHATMSG = 1525,//  채팅 정보 보내기

    R_SESSIONCHATMSG = 1526,//  채팅 정보 보내기

    S_GAMESINC = 1527,

    R_GAMESINC = 1528,//  정보 받기

    R_GAMECHANGESINC = 1529,

    S_GAMECHANGESINC = 1530,

    R_GAMECHANGESINCALL = 1531,

    S_AUTOJOKBO = 1532,//  일부 자동족보

    R_AUTOJOKBO = 1533,//  일부 자동족보

    S_SETJOKBO = 1534,//  일부 직접설정족보 보내기 / 받기

    R_SETJOKBO = 1535,//  일부 직접설정족보 보내기 / 받기

    S_MODIFYCARD = 1536,

    R_MODIFYCARD = 1537,

    R_MODIFYERROR = 1538,//  오류 반환

    S_RESULTINFO = 1539,

    R_RESULTINFO = 1540,//  승패 결과 보기

    R_RESULTSUM = 1541,//  모든 사람에게 결과를 보내

    R_CURRENTSUN = 1542,

    R_EXITBOOTKING = 1543,

    R_GAMESTATEDATA = 1544,

    R_EXIT = 1545,

	R_EVENT = 1546,	// 서버 이벤트

    S_KICKOUT = 1547,

    R_KICKOUT = 1548,

	R_CHANGENORMALROOM = 1549,// 일반방변환 하셨습니다.

    S_CARDINFO = 1550,

    S_EMOTICONSEND = 1551,

	R_EMOTICONSEND = 1552,// 이모티콘 보내기

	R_CARDINFO = 1553,// 카드	

	PACKET_MAX = 1554,
}

/// <summary>
/// SMS is 0, FACEBOOK is 1, EMAIL is 2. The order differs from nothing else shown, but the values
/// are implicit and shift if members are reordered.
/// </summary>
public enum RecommendListType
{
    SMS = 0, 
    FACEBOOK,
    EMAIL,
}

/// <summary>
/// End is the count of usable modes, 3. It can serve as a loop or wrap bound.
/// </summary>
public enum RankingBarMode 
{
    ReqLinkMessage = 0,
    RankingInfo,
    GoldBox,
    End,
}

/// <summary>
/// The value picks the audio channel a clip is played on. SOUND_BGM is 0 and the rest count up in
/// declaration order, so reordering moves the channels.
/// </summary>
public enum SOUND_TYPE
{
    SOUND_BGM = 0,
    SOUND_EFFECT,
    // 길디만들때 캐릭터별 대화 사운드 처리.
    SOUND_MIDDLE_BGM,
    // 보드게임에서 기본으로 나오는 말소리 처리.
    SOUND_VOICE,
    SOUND_MIDDLE_BGM2,
    // 대화내용 보여주는 사운드 처리. 
    // 맞고일때 광팔고 가나 끝났을때 길게 나옴.
    SOUND_LONG_VOICE,
}

/// <summary>
/// NS_MAX is the count of the named sounds, 7. S_CNT is a separate fixed 8 and does not follow from
/// the members above it.
/// </summary>
public enum SOUNDIDX
{
    NS_CLICK,
    NS_LOBBY_BGM,
    NS_LOAD_CHECK,
    NS_LOAD_HELLO,
    NS_RANKING_CHANGE,
    NS_RECEIVE_GOLD,
    NS_HEART_PANG,
    NS_MAX,
    S_CNT = 8,
}

/// <summary>
/// Kinds of web request. These have no explicit values, so any persisted or transmitted number
/// changes if a member is inserted in the middle. New kinds go at the end.
/// </summary>
public enum WEBURL
{
    REQ_LOGIN,               // 로그인
    REQ_REGISTER,            // 회원가입
    REQ_USER_ONCASH,         // 온캐쉬 받기
    REQ_GOLDITEM_BUY,        // 골드아이템 구매
    REQ_CHANGE_PASS,         // 비밀번호 변경
    REQ_CHARGING_ONCASH,     // 온캐쉬 충전
    REQ_CHECK_VERSION,       // 버전 체크
    REQ_DOWNLOAD_PHOTO,      // 사진 다운로드
    REQ_DOWNLOAD_AVATAR,     // 아바타 다운로드
    REQ_UPLOAD_PHOTO,        // 사진 업로드
    REQ_FACEBOOK_LOGIN,      // 페이스북 로그인
    REQ_SUPPORT_URL,         // 서비스센터 바로가기 URL
    REQ_INVITE_MSG,          // SMS, EMAIL 초대 메세지
    REQ_SUPPORT_PHONENUMBER, // 서비스 안내
    REQ_APP_INFOS,           // 스마트폰 관련 URL
    REQ_SMS_SIGNUP,			// SMS 회원가입
    REQ_CI_URL,			// 본인 인증 URL
    REQ_CHANGE_EMAIL,	// EMAIL 변경
    REQ_FIND_PASSWORD,	// 비밀번호 찾기
	REQ_GET_CONTRYCODE,		// 국가 코드 구하기
	REQ_CONFIRM_IAP,		// 인앱결재 확인	
	REQ_AUTH_PHONE_SMS,		// 휴대폰 번호 인증 SMS
	REQ_PPCARD_MULTI,		// PP Card Multi 관련
	REQ_PPCARD_PUBLIC,		// PP Card Public 관련
	REQ_IAB_CONFIRM,		// Confirm IAB
	REQ_PARTNERID,			// 파트너 ID
	REQ_ACCOUNT_CHECK,		// 계좌 확인
	REQ_FBWEB_SCREENSHOTUPLOAD,		// FBWeb ScreenShot 이미지 업로드
	REQ_FBINVITE_REWARD_MOBILE,		// 초대보내기 리워드
	REQ_GAMELINK_ON_PLATFORM,		// GameLink를 제외한 모바일 전용
	REQ_FB_SCREENSHOT_SHAREMSG,		// ScreenShot 포스팅 결과 메세지 받기
	REQ_FB_POSTING_GAMELINK_MSG,	// Game Link 포스팅 결과 메세지 받기

	REQ_FINDBOXPASS,		// 박스비밀번호 찾기
	REQ_CHANGEBOXPASS,		// 비밀번호 변경
	REQ_SETBOXPASS,			// 비밀번호 설정
	REQ_LOGINBOX,			// 로그인인증체크
    
    REQ_FB_PCKEY,           // 페이스북 PC버전 떄문에
    REQ_FB_PC_OPENURL,      // 페이스북 PC버전 떄문에

	REQ_FB_CHECKKEY,		// 페이스북 Key인증 체크

	GET_FACEBOOKKEY,
}

/// <summary>
/// NONE is 0, so a default-initialized field means no web flow is in progress.
/// </summary>
public enum WEB_STATE
{
    NONE = 0,
    FACEBOOK_LOGIN,
    FACEBOOK_LOGIN_INVITE,
    FACEBOOK_LINK,
}

/// <summary>
/// The trailing comments record each kind's number, PHONE 1 through FACEBOOK 4. END marks the count
/// plus one, so it can bound loops from PHONE up to END.
/// </summary>
public enum LinkageType
{
    NONE = 0,
    PHONE, //01
    ADDRESS, //02
    ONGAME, //03
    FACEBOOK,   //04
    END,
}

/// <summary>
/// Indexes into the localized message table (L_TEXT_MSG_&lt;LANGUAGE&gt;). Each value is the row
/// position among the table's non-empty lines, so inserting a member or renumbering one shifts
/// every message after it to the wrong string; a new message goes at the end, with a new line at
/// the end of every language's file.
/// </summary>
public enum LTEXTMSGIDX
{
    ALL_ERR_CANTJOIN_SVR = 0,
    ALL_ERR_ONLY_SMARTPHONE = 1,
    ALL_ERR_PRE_SERVICE = 2,
    ALL_ERR_WEBPAGE_ERROR = 3,

    T_DIS_VERSION = 4,
    T_LIMIT_OVER = 5,

    REGISTER_ERR_INPUT_NONE = 6,
    REGISTER_ERR_INPUT_ID = 7,
    REGISTER_ERR_INPUT_PWD = 8,
    REGISTER_ERR_INPUT_PWDCONFIRM = 9,
    REGISTER_ERR_INPUT_EMAIL = 10,

    REGISTER_MSG_REGRESULT_0 = 11,
    REGISTER_MSG_REGRESULT_99 = 12,
    REGISTER_MSG_REGRESULT_100 = 13,
    REGISTER_MSG_REGRESULT_101 = 14,
    REGISTER_MSG_REGRESULT_102 = 15,
    REGISTER_MSG_REGRESULT_103 = 16,
    REGISTER_MSG_REGRESULT_104 = 17,
    REGISTER_MSG_REGRESULT_105 = 18,
    REGISTER_MSG_REGRESULT_106 = 19,
    REGISTER_MSG_REGRESULT_107 = 20,
    REGISTER_MSG_REGRESULT_108 = 21,
    REGISTER_MSG_REGRESULT_109 = 22,
    REGISTER_MSG_REGRESULT_DEFAULT = 23,

    AVATAR_MSG_UPLOADOK = 24,

    STORE_MSG_FREETITLE = 25,
    STORE_MSG_FREELINE1 = 26,
    STORE_MSG_FREELINE2 = 27,
    STORE_MSG_FREELINE3 = 28,

    GAME_ITEM_DEFAULT = 29,
    GAME_ITEM_INFO_1 = 30,
    GAME_ITEM_INFO_2 = 31,
    GAME_ITEM_INFO_3 = 32,
    GAME_ITEM_INFO_4 = 33,

    SENT_INVITE_MESSAGE = 34,
}

/// <summary>
/// Settings read through Config.getInt. The member name is the PlayerPrefs key.
/// </summary>
public enum CONFIGIDX
{
    FULLSCREEN = 0,
    DIS_INVITE,
    DIS_ALLMSG,
    DIS_GAMEMSG,
    SOUND,
    VOICE,
    CHARACTERNUM,
    AUTOSHOW,
    LANGUAGE,
    OPTION_VOLUME,
    SOUND_BGM,
    SOUND_EFFECT,
}

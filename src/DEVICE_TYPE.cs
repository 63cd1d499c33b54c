/// <summary>
/// Device code sent to the server (gPTBuffer.GET_DEVICETYPE_CODE), in the order of the comment
/// there: PC, Android, iOS, Facebook web, web.
/// </summary>
public enum DEVICE_TYPE
{
    PC_WINDOWS = 0,
    ANDROID,
    IOS,
    FB_WEB,
    GAME_WEB,
}

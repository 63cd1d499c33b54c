/// <summary>
/// What the loading overlay says: LOADING shows LOADING_T_ISLOADING, CONNECTING shows
/// LOADING_T_ISLOGIN.
/// </summary>
public enum LOADING_TYPE
{
    LOADING = 0,
    CONNECTING,
}

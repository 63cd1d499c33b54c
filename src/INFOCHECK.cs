/// <summary>
/// The kinds of user input checked by gPTBuffer.InfoCheck and PANRegister.InfoCheck.
/// </summary>
public enum INFOCHECK
{
    ID = 0,
    PWD,
    NICKNAME,
    PHONE,
    CMND,
    EMAIL,
}

/// <summary>
/// The member name is part of the text resource names (L_TEXT_MSG_ENGLISH, L_TEXT_UI_INDONESIA...),
/// and the value is sent to the server and appended to localized sprite names.
/// </summary>
public enum LANGUAGE
{
    ENGLISH = 0,
    INDONESIA = 1,
}

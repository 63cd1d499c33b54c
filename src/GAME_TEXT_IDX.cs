/// <summary>
/// Indexes into the game scene's text table (L_TEXT_GAME_&lt;LANGUAGE&gt;): each value is the row
/// position among the table's non-empty lines, so a new text goes at the end of the enum and of
/// every language's file.
/// </summary>
public enum GAME_TEXT_IDX
{
	T_B_OK = 0,
	T_B_CONTINUE = 1,
	T_B_GOTOLOBBY = 2,
	T_B_RESTART = 3,
	T_B_TRY = 4,
	T_MSG_RECONNECT = 5,
	T_MSG_RESULT_GUEST = 6,
}

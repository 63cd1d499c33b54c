/// <summary>
/// Codes of the maker's other games. They are case labels of switches on gPTBuffer.GAMECODE, so
/// they are constants, not an enum. TULOKHO, COTUONG, COVUA and MAUBINH are the app codes that
/// JavaCallTest opens ("02", "04", "06", "13"). HOLLA and SAMCO are not named there; the switches
/// list the games in rising code order, so HOLLA takes 1 (the "01" app) and SAMCO the next code
/// after MAUBINH. This game's own code (30) is none of them.
/// </summary>
public class GAME_CODE
{
	public const int HOLLA   = 1;
	public const int TULOKHO = 2;
	public const int COTUONG = 4;
	public const int COVUA   = 6;
	public const int MAUBINH = 13;
	public const int SAMCO   = 14;
}

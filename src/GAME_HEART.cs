/// <summary>
/// The player's hearts (plays left) as the main home shows them. Nothing reads a member yet.
/// </summary>
public class GAME_HEART
{
}

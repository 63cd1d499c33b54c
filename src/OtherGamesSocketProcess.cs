/// <summary>
/// The game-socket work of the SCOtherGames scene.
/// </summary>
public class OtherGamesSocketProcess : SceneSocketProcess<OtherGamesSocketProcess>
{
}

/// <summary>
/// The game-socket work of the SCStore scene.
/// </summary>
public class StoreSocketProcess : SceneSocketProcess<StoreSocketProcess>
{
}

/// <summary>
/// The game-socket work of the SCNews scene.
/// </summary>
public class NewsSocketProcess : SceneSocketProcess<NewsSocketProcess>
{
}

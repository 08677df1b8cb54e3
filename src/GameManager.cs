using Game.Progression;

/// <summary>
/// The current game session: its mode and whether play is paused. Also runs coroutines for
/// objects that are not MonoBehaviours.
/// </summary>
public class GameManager : Singleton<GameManager>
{
	public GameType gameType = GameType.MAIN;
	public bool paused;
}

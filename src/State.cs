/// <summary>
/// State names as constants; each value spells its own identifier.
/// </summary>
public static class State
{
	public const string IN_GAME = "IN_GAME";
	public const string INIT = "INIT";
	public const string PAUSED = "PAUSED";
	public const string POST_LEVEL = "POST_LEVEL";
}

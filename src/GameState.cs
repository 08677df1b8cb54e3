/// <summary>
/// Names of in-round game states; each constant's text is its own name.
/// </summary>
public static class GameState
{
	public const string DIE = "DIE";
	public const string GET_GEMS = "GET_GEMS";
	public const string OVER = "OVER";
	public const string SCORING = "SCORING";
	public const string SHOW_GET_GEMS = "SHOW_GET_GEMS";
	public const string SHOW_MENU = "SHOW_MENU";
}

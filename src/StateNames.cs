/// <summary>
/// State names as constants; each value spells its own identifier.
/// </summary>
public static class StateNames
{
	public const string bricks_tutorial = "bricks_tutorial";
	public const string checkpoint = "checkpoint";
}

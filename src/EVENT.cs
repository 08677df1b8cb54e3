/// <summary>
/// Holds the name of one event as a string constant.
/// </summary>
public static class EVENT
{
	public const string GA_ME_OVER = "GA_ME_OVER";
}

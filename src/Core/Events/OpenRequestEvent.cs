/// <summary>
/// Names of the open and close requests of popups.
/// </summary>
public static class OpenRequestEvent
{
	public const string OPEN = "OPEN";
	public const string OPEN_PROMPT = "OPEN_PROMPT";
	public const string CLOSED = "CLOSED";
}

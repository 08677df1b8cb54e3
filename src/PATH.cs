/// <summary>
/// One path key whose value repeats its own constant name.
/// </summary>
public static class PATH
{
	public const string TUTORIAL_HAND = "TUTORIAL_HAND";
}

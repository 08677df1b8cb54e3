/// <summary>
/// Resource name keys whose string values repeat their constant names exactly.
/// </summary>
public static class ResourcesUtil
{
	public const string BIG_BEN_BACK = "BIG_BEN_BACK";
	public const string DRIFTING_BUILD_MESSAGE = "DRIFTING_BUILD_MESSAGE";
	public const string EIFFEL_BACK = "EIFFEL_BACK";
	public const string LIBERTY_BACK = "LIBERTY_BACK";
}

public static class UIVarNames
{
	public const string PROGRESS = "PROGRESS";
	public const string PROGRESS_NEEDED = "PROGRESS_NEEDED";
}

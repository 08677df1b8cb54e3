public static class Globals
{
	public const string EASE_TYPE = "EASE_TYPE";
	public const string ON_COMPLETE = "ON_COMPLETE";
	public const string ON_COMPLETE_PARAMS = "ON_COMPLETE_PARAMS";
	public const string ON_COMPLETE_TARGET = "ON_COMPLETE_TARGET";
	public const string TIME = "TIME";
	public const string X = "X";
}

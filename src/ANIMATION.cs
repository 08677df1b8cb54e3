public static class ANIMATION
{
	public const string DELAY = "DELAY";
	public const string IS_LOCAL = "IS_LOCAL";
	public const string SCALE_TO = "SCALE_TO";
	public const string TIME = "TIME";
}

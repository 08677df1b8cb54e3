/// <summary>
/// Texts of the FPS label.
/// </summary>
public static class StringUtil
{
	public const string s_fps = "FPS: ";
	public const string s_fpsAverage = "  AVG: ";
	public const string s_fpsTop = "  MAX: ";
	public const string s_fpsBottom = "  MIN: ";
	public const string s_FloatFormat = "{0:F1}";
}

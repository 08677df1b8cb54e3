/// <summary>
/// Two input axis name constants used as string keys.
/// </summary>
public static class InputAxes
{
	public const string HORIZONTAL = "LMR";
	public const string VERTICAL = "VMR";
}

public static class GetLocalizedText
{
	public const string LMR = "LMR";
	public const string VMR = "VMR";
}

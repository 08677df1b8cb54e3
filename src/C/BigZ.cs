namespace C
{
	public class Z
	{
		public const string INIT = "INIT";
	}
}

/// <summary>
/// String constants for child object names; each value matches its constant's name.
/// </summary>
public static class ChildNames
{
	public const string BOOST_5 = "BOOST_5";
	public const string BOOST_ICON = "BOOST_ICON";
	public const string ProgressBar = "ProgressBar";
}

/*
 * Declares brick state names as string constants; every value equals its field name, including the
 * two GOLDEN_TO_ states.
 */
namespace App.Startup
{
	public class BrickStates
	{
		public const string NORMAL = "NORMAL";

		public const string GOLDEN = "GOLDEN";

		public const string STABILIZE = "STABILIZE";

		public const string ICE = "ICE";

		public const string GOLDEN_TO_STABILIZE = "GOLDEN_TO_STABILIZE";

		public const string GOLDEN_TO_NONE = "GOLDEN_TO_NONE";
	}
}

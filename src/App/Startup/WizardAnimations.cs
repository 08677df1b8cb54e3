/*
 * Animation names as constants; all values are lower case except HELLO, and CAST_SPELL holds cast.
 */
namespace App.Startup
{
	public class WizardAnimations
	{
		public const string IDLE = "idle";

		public const string WAVING = "waving";

		public const string ACTION = "action";

		public const string CAST_SPELL = "cast";

		public const string TALKING = "talking";

		public const string POSE = "pose";

		public const string HELLO = "HELLO";
	}
}

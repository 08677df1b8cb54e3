/*
 * Declares tower levels LEVEL_1 to LEVEL_8, LEVEL_LOOP and LEGENDARY as string constants equal to
 * their names.
 */
namespace App.Definitions
{
	public class TowerLevels
	{
		public const string LEVEL_1 = "LEVEL_1";

		public const string LEVEL_2 = "LEVEL_2";

		public const string LEVEL_3 = "LEVEL_3";

		public const string LEVEL_4 = "LEVEL_4";

		public const string LEVEL_5 = "LEVEL_5";

		public const string LEVEL_6 = "LEVEL_6";

		public const string LEVEL_7 = "LEVEL_7";

		public const string LEVEL_8 = "LEVEL_8";

		public const string LEVEL_LOOP = "LEVEL_LOOP";

		/// <summary>
		/// Unlike MaskTypes.LEGENDARY, this value has no prefix.
		/// </summary>
		public const string LEGENDARY = "LEGENDARY";
	}
}

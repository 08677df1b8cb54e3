/*
 * Declares mask identifiers as string constants, each value being its field name with a MASK_
 * prefix, such as MASK_SANTA for SANTA.
 */
namespace App.Definitions
{
	public class MaskTypes
	{
		public const string DEFAULT = "MASK_DEFAULT";

		public const string FEMALE = "MASK_FEMALE";

		public const string DUTCH = "MASK_DUTCH";

		public const string PRO = "MASK_PRO";

		public const string LEPRECHAUN = "MASK_LEPRECHAUN";

		public const string LEGENDARY = "MASK_LEGENDARY";

		public const string SMOKING = "MASK_SMOKING";

		public const string SANTA = "MASK_SANTA";
	}
}

/*
 * Declares house identifiers as unprefixed string constants; CHRISTMAS here differs from
 * HatTypes.CHRISTMAS, which is HAT_CHRISTMAS.
 */
namespace App.Startup
{
	public class HouseTypes
	{
		public const string BUNGALOW = "BUNGALOW";

		public const string CASTLE = "CASTLE";

		public const string MINISTRY = "MINISTRY";

		public const string RUINS = "RUINS";

		public const string CLOUD_CASTLE = "CLOUD_CASTLE";

		public const string POT_OF_GOLD = "POT_OF_GOLD";

		public const string CHRISTMAS = "CHRISTMAS";
	}
}

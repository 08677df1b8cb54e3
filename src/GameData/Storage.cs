/*
 * Names of stored values; each constant's text equals its name.
 */
namespace GameData
{
	public static class Storage
	{
		public const string STR_NAME_PASSWORD = "STR_NAME_PASSWORD";
		public const string STR_NAME_PVPKEY = "STR_NAME_PVPKEY";
	}
}

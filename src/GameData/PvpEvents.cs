/*
 * Names of PvP-related events; each constant's text is its own name.
 */
namespace GameData
{
	public static class PvpEvents
	{
		public const string EVT_BATTLE_STOP = "EVT_BATTLE_STOP";
		public const string EVT_UTILITY_BACK = "EVT_UTILITY_BACK";
	}
}

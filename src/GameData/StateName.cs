/*
 * Names of game states; each constant's text equals its name.
 */
namespace GameData
{
	public static class StateName
	{
		public const string STATE_MAIN = "STATE_MAIN";
		public const string STATE_PVP_OVER = "STATE_PVP_OVER";
	}
}

/*
 * String constants for shake event names, each value identical to its constant's name.
 */
namespace App.Definitions
{
	public static class ShakeEventNames
	{
		public const string START_LARGE_BRICK_SHAKE = "START_LARGE_BRICK_SHAKE";
		public const string START_PERMANENT_HEAVY_SHAKE = "START_PERMANENT_HEAVY_SHAKE";
		public const string STOP_CURRENT_SHAKE = "STOP_CURRENT_SHAKE";
	}
}

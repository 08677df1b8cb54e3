/*
 * Lists mission condition identifiers as string constants whose values equal their field names, so
 * each value can be read directly from its name.
 */
namespace App.Definitions
{
	public class MissionConditions
	{
		/// <summary>
		/// REACH_CHECKPOINT is a prefix of REACH_CHECKPOINT_NO_DROP, and REACH_HEIGHT of three
		/// other values, so match these values whole, not with StartsWith.
		/// </summary>
		public const string REACH_CHECKPOINT = "REACH_CHECKPOINT";

		public const string REACH_CHECKPOINT_NO_DROP = "REACH_CHECKPOINT_NO_DROP";

		public const string REACH_HEIGHT_NO_DROP = "REACH_HEIGHT_NO_DROP";

		public const string REACH_HEIGHT = "REACH_HEIGHT";

		public const string REACH_HEIGHT_NO_ROTATE = "REACH_HEIGHT_NO_ROTATE";

		public const string REACH_HEIGHT_NO_MAGIC = "REACH_HEIGHT_NO_MAGIC";

		public const string BUILD_DISTANCE_TOTAL = "BUILD_DISTANCE_TOTAL";

		public const string BUILD_TOWER_WITH_BRICKS = "BUILD_TOWER_WITH_BRICKS";

		public const string BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT = "BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT";

		public const string BUILD_TOWER_WITH_GOLDEN_BRICKS = "BUILD_TOWER_WITH_GOLDEN_BRICKS";

		public const string SURVIVE_ENEMIES = "SURVIVE_ENEMIES";

		public const string EARN_COINS_TOTAL = "EARN_COINS_TOTAL";

		public const string EARN_COINS_IN_GAME = "EARN_COINS_IN_GAME";

		public const string USE_MINI_BASES_IN_1_GAME = "USE_MINI_BASES_IN_1_GAME";
	}
}

/*
 * Defines achievement ids as public string constants. There are two completion ids for each of
 * worlds 1 to 5, then seven standalone goals. Every value is spelled exactly like its constant's
 * name.
 */
namespace App.Startup {

    public class AchievementIds {
        /// <summary>
        /// The ids have the same shape as the worlds built in RegisterWorldsCommand: five worlds
        /// with two levels each. Only the world and level numbers in the names tie them together.
        /// </summary>
        public const string COMPLETE_WORLD_1_1 = "COMPLETE_WORLD_1_1";
        public const string COMPLETE_WORLD_1_2 = "COMPLETE_WORLD_1_2";

        public const string COMPLETE_WORLD_2_1 = "COMPLETE_WORLD_2_1";
        public const string COMPLETE_WORLD_2_2 = "COMPLETE_WORLD_2_2";

        public const string COMPLETE_WORLD_3_1 = "COMPLETE_WORLD_3_1";
        public const string COMPLETE_WORLD_3_2 = "COMPLETE_WORLD_3_2";

        public const string COMPLETE_WORLD_4_1 = "COMPLETE_WORLD_4_1";
        public const string COMPLETE_WORLD_4_2 = "COMPLETE_WORLD_4_2";

        public const string COMPLETE_WORLD_5_1 = "COMPLETE_WORLD_5_1";
        public const string COMPLETE_WORLD_5_2 = "COMPLETE_WORLD_5_2";

        public const string HEIGHT_500_METER = "HEIGHT_500_METER";
        public const string GAMES_PLAYED_99 = "GAMES_PLAYED_99";
        public const string TOWER_99_BRICKS_NO_DROPS = "TOWER_99_BRICKS_NO_DROPS";
        public const string LARGE_RUBY_BRICK = "LARGE_RUBY_BRICK";
        public const string MAX_POWERUPS = "MAX_POWERUPS";
        public const string SMOKING_WARDROBE = "SMOKING_WARDROBE";
        public const string SPENT_25000_COINS = "SPENT_25000_COINS";
    }
}

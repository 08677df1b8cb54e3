////////////////////////////////////////////////////////////////////////////
// CoinLogReasons
////////////////////////////////////////////////////////////////////////////
namespace Shop
{
    /// <summary>
    /// Each value is the string that gets logged, equal to the constant's name.
    /// </summary>
    public class CoinLogReasons
    {
        /// <summary>
        /// BuyItem and TaskReward are also used as item log reasons, with the same strings.
        /// </summary>
        public const string BuyItem = "BuyItem";									//!< 购买道具 - buy item 
        public const string LevelReward = "LevelReward";							//!< 完成关卡 - level reward
        public const string TaskReward = "TaskReward";								//!< 完成任务 - task reward
        public const string SwitchTask = "SwitchTask";								//!< 转换任务 - switch task
        public const string BuyCoin = "BuyCoin";									//!< 购买金币 - buy coin
        public const string WorldLevelUp = "WorldLevelUp";							//!< 世界升级 - world level up
        public const string ShareReward = "ShareReward";							//!< 社交分享 - share reward
        public const string UseDashProps = "UseDashProps";							//!< 使用加速道具
        public const string UseEnergyProps = "UseEnergyProps";						//!< 使用强化道具
	    public const string MatchPvp = "MatchPvp";									//!< 匹配pvp - match pvp

        /// <summary>
        /// Lists the coin reasons in order. A new constant does not appear here unless it is added
        /// to this list too.
        /// </summary>
        public static string[] AVAILABLE_VALUES =
        {
            BuyItem,
            LevelReward,
            TaskReward,
            SwitchTask,
            BuyCoin,
            WorldLevelUp,
            ShareReward,
            UseDashProps,//！< 使用加速道具
            UseEnergyProps,//！< 使用强化道具
            MatchPvp,//！<匹配对手
        };
    }
}

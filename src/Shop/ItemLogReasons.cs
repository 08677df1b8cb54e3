/*
 * Item log reason strings; BuyItem and TaskReward match the coin reason texts.
 */
namespace Shop
{
    public class ItemLogReasons
    {
        public const string BuyItem = "BuyItem";//!< 购买道具
        public const string TaskReward = "TaskReward";//!< 完成任务
        public const string UseItem = "UseItem";//!< 道具激活消耗
    }
}

/*
 * Holds the string event names used to identify analytics records: account lifecycle (activation,
 * role creation, login, online, logout), progress (max score, task, level), gold and item changes,
 * prepaid, item purchases, and yuanbao use or gain.
 */
namespace GameData
{
    public class AnalyticsEventNames
    {
        public const string Activation = "activation";
        public const string CreateRole = "create_role";
        public const string Login = "login";
        public const string Online = "online";
        public const string Logout = "logout";
        public const string MaxScore = "max_score";
        public const string Task = "task";
        public const string Level = "level";
        public const string GoldChange = "gold_change";
        public const string ItemChange = "item_change";
        public const string Prepaid = "prepaid";
        public const string ItemBuy = "item_buy";
        public const string YuanbaoUse = "yuanbao_use";
        public const string YuanbaoGain = "yuanbao_gain";
    }
}

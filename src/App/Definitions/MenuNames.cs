/*
 * Collects menu and menu-item identifiers as string constants, plus one static array. The
 * constants are compile-time values that C# copies into each caller, so a changed value reaches
 * other assemblies only when they are rebuilt; SUB_MENUS is instead filled when the class is first
 * initialized at run time.
 */
namespace App.Definitions
{
	public class MenuNames
	{
		public const string MAIN = "Main";

		public const string MAGIC = "Magic";

		public const string HOUSES = "Houses";

		public const string OUTFITS = "Outfits";

		/// <summary>
		/// The value is Wands, not the field name, so code comparing strings must use Wands.
		/// </summary>
		public const string STAFFS = "Wands";

		public const string COINS = "CoinsMenu";

		public const string INSUFFUCIENT_COINS = "InsufficientCoins";

		public const string MISSIONS = "Missions";

		public const string STATS = "Stats";

		public const string DRANOTRO = "DranoTro";

		public const string ZENVALOR = "ZenvaLor";

		public const string CONSUMABLE_SHOP_ITEM = "ConsumableShopItem";

		public const string UPGRADABLE_SHOP_ITEM = "UpgradableShopItem";

		public const string SINGLE_BUY_SHOP_ITEM = "SingleBuyShopItem";

		public const string SELECTABLE_SHOP_ITEM = "SelectableBuyShopItem";

		public const string HOUSE_SHOP_ITEM = "HouseShopItem";

		public const string MISSION_UNLOCK_SHOP_ITEM = "MissionUnlockShopItem";

		/// <summary>
		/// IAP_CONSUMABLE_SHOP_ITEM and IAP_NON_CONSUMABLE_SHOP_ITEM hold the same string, so a
		/// string check cannot tell them apart and a switch cannot use both as case labels.
		/// </summary>
		public const string IAP_CONSUMABLE_SHOP_ITEM = "InAppPurchaseShopItem";

		public const string IAP_NON_CONSUMABLE_SHOP_ITEM = "InAppPurchaseShopItem";

		public const string IAP_HOUSE_SHOP_ITEM = "InAppPurchaseHouseShopItem";

		public const string IAP_RESTORE_PURCHASES = "InAppPurchaseRestorePurchases";

		public const string IAP_REMOVE_ADS_SHOP_ITEM = "InAppPurchaseRemoveAdsShopItem";

		public const string GREEN_DIVIDER = "GreenDivider";

		public const string BLUE_DIVIDER = "BlueDivider";

		public const string RED_DIVIDER = "RedDivider";

		public const string RED_SLIM_DIVIDER = "RedSlimDivider";

		public const string RED_LARGE_DIVIDER = "RedLargeDivider";

		public const string ORANGE_DIVIDER = "OrangeDivider";

		public const string YELLOW_DIVIDER = "YellowDivider";

		public const string BLACK_DIVIDER = "BlackDivider";

		public const string TEXT_ITEM = "TextItem";

		public const string COLORED_TEXT_ITEM = "ColoredTextItem";

		public const string WORLD_ITEM_LIST = "WorldItemList";

		public const string WORLD_UNLOCK_ITEM = "WorldUnlockItem";

		public const string WORLD_SCORE_BOARD = "WorldScoreBoard";

		public const string AD_INFORMATION = "AdInformation";

		public const string HOUSE = "House";

		public const string LEADERBOARD_ITEM = "LeaderboardItem";

		public const string LEADERBOARD_SPINNER = "LeaderboardSpinner";

		public const string LEADERBOARD = "Leaderboard";

		public const string LEADERBOARD_TOP = "LeaderboardTop";

		public const string LEADERBOARD_BOTTOM = "LeaderboardBottom";

		public const string STATISTICS_ITEM = "StatisticsItem";

		public const string STATISTICS_TOP = "StatisticsTop";

		public const string STATISTICS_BOTTOM = "StatisticsBottom";

		public const string STATISTICS_RESET = "StatisticsReset";

		public const string LANGUAGE = "Language";

		public const string SELECT_LANGUAGE = "SelectLanguage";

		public const string FREE_COINS = "FreeCoins";

		public const string MORE_GAMES = "MoreGames";

		public const string RATE_US = "RateUs";

		public const string QUALITY = "Quality";

		public const string SUB_MENU_WITH_SCROLLBAR = "SubMenuWithScrollbar";

		public const string ACTIVE_MISSION = "ActiveMission";

		public const string NO_ACTIVE_MISSIONS = "NoActiveMissions";

		/// <summary>
		/// The value is BricksEarned, which differs from the field name STARS_EARNED.
		/// </summary>
		public const string STARS_EARNED = "BricksEarned";

		/// <summary>
		/// SHOP_LIST, GIFT_EXCHANGE and PROTOCOL_ITEM are upper case, unlike most values here,
		/// which are PascalCase; ordinal string comparison is case-sensitive.
		/// </summary>
		public const string SHOP_LIST = "SHOP_LIST";

		public const string UploadScore = "UploadScore";

		public const string ConfirmModification = "ConfirmModification";

		public const string UploadScoreToggle = "UploadScoreToggle";

		/// <summary>
		/// PurchaseResume differs from UiLabels.PURCHASE_RESUME, whose value is PURCHASE_RESUME, so
		/// the two never match under ordinal comparison.
		/// </summary>
		public const string PURCHASE_RESUME = "PurchaseResume";

		public const string GIFT_EXCHANGE = "GIFT_EXCHANGE";

		public const string PROTOCOL_ITEM = "PROTOCOL_ITEM";

		/// <summary>
		/// Eight entries, each the return of a StringTable method call; reading a const field of
		/// this class does not by itself run that initialization.
		/// </summary>
		public static string[] SUB_MENUS = new string[]
		{
			global::Strings.StringTable.qc(),
			global::Strings.StringTable.qD(),
			global::Strings.StringTable.qd(),
			global::Strings.StringTable.qE(),
			global::Strings.StringTable.qe(),
			global::Strings.StringTable.qf(),
			global::Strings.StringTable.qG(),
			global::Strings.StringTable.qg()
		};
	}
}

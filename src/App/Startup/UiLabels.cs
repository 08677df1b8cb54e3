/*
 * Declares string constants for interface labels and messages; no member has behavior. Most values
 * repeat their field names in upper case, but some are PascalCase, two pairs share a value, and
 * several equal MenuNames values except for case, such as STATS and Stats. Because these are
 * const, C# copies each value into the calling code at compile time, so an edited value reaches
 * other assemblies only after they are rebuilt.
 */
namespace App.Startup
{
	public class UiLabels
	{
		public const string NEXT = "NEXT";

		public const string START = "START";

		public const string ENTER_MARKET_1 = "ENTER_MARKET_1";

		public const string ENTER_MARKET_2 = "ENTER_MARKET_2";

		public const string QUIT = "QUIT";

		public const string RESTART = "RESTART";

		public const string RESUME = "RESUME";

		/// <summary>
		/// RESET_LABEL and RESET are separate keys with different values, as are
		/// PURCHASE_RESUME_LABEL and PURCHASE_RESUME.
		/// </summary>
		public const string RESET_LABEL = "RESET_LABEL";

		public const string PURCHASE_RESUME_LABEL = "PURCHASE_RESUME_LABEL";

		public const string HIGHEST_TOWER = "HIGHEST_TOWER";

		public const string SHOP_NEW_LABEL = "SHOP_NEW_LABEL";

		public const string BACK = "BACK";

		public const string FOLLOW = "FOLLOW";

		public const string RATE_US = "RATE_US";

		public const string LIKE = "LIKE";

		public const string OPEN = "OPEN";

		public const string TUTORIAL_WIZARD_NAME = "TUTORIAL_WIZARD_NAME";

		public const string TAP_CONTINUE = "TAP_CONTINUE";

		public const string NEW_HIGHSCORE = "NEW_HIGHSCORE";

		public const string YOUVE_EARNED = "YOUVE_EARNED";

		/// <summary>
		/// YOUVE_EARNED_BASK extends YOUVE_EARNED, so a StartsWith test on YOUVE_EARNED also
		/// matches it.
		/// </summary>
		public const string YOUVE_EARNED_BASK = "YOUVE_EARNED_BASK";

		public const string YES = "YES";

		public const string NO = "NO";

		public const string RESET = "RESET";

		public const string HIGH = "HIGH";

		public const string LOW = "LOW";

		public const string PURCHASE_RESUME = "PURCHASE_RESUME";

		public const string SETUP_FB_TITLE = "SETUP_FB_TITLE";

		public const string SETUP_FB_DESCRIPTION = "SETUP_FB_DESCRIPTION";

		public const string QUALITY_TITLE = "QUALITY_TITLE";

		public const string QUALITY_DESCRIPTION = "QUALITY_DESCRIPTION";

		public const string START_TEXT_1 = "START_TEXT_1";

		public const string START_TEXT_2 = "START_TEXT_2";

		public const string ACHIEVEMENT_NAME = "ACHIEVEMENT_NAME";

		public const string ACHIEVEMENT_SHORT_NAME = "ACHIEVEMENT_SHORT_NAME";

		public const string DESCRIPTION = "DESCRIPTION";

		public const string LOCKED = "LOCKED";

		public const string MAXED_OUT = "MAXED_OUT";

		public const string EQUIPPED = "EQUIPPED";

		public const string EQUIP = "EQUIP";

		public const string CONSUMABLES = "CONSUMABLES";

		public const string UPGRADES = "UPGRADES";

		/// <summary>
		/// STATS, MISSIONS, HOUSES and OUTFITS differ from the MenuNames constants of the same name
		/// only in case, for example STATS against Stats, so ordinal comparison treats them as
		/// different strings.
		/// </summary>
		public const string STATS = "STATS";

		public const string MISSION_UNLOCKS = "MISSION_UNLOCKS";

		public const string MISSIONS = "MISSIONS";

		public const string STATISTICS = "STATISTICS";

		public const string HOUSES = "HOUSES";

		public const string OUTFITS = "OUTFITS";

		public const string HATS = "HATS";

		public const string MASKS = "MASKS";

		public const string ITEM_BOUGHT = "ITEM_BOUGHT";

		public const string MISSION_UNLOCK_TITLE = "MISSION_UNLOCK_TITLE";

		public const string MISSION_UNLOCKED_SUB_LINE = "MISSION_UNLOCKED_SUB_LINE";

		public const string ACHIEVEMENT_COUNT = "ACHIEVEMENT_COUNT";

		public const string TOWER_LEVEL = "TOWER_LEVEL";

		/// <summary>
		/// This value is identical to MenuNames.IAP_RESTORE_PURCHASES and, unlike its neighbours,
		/// is PascalCase rather than the field name.
		/// </summary>
		public const string IAP_RESTORE_PURCHASES = "InAppPurchaseRestorePurchases";

		/// <summary>
		/// The level-up keys come in TITLE and MESSAGE pairs; the MASTER_ set adds
		/// MASTER_LEVEL_UP_MESSAGE_COMPLETED, which starts with MASTER_LEVEL_UP_MESSAGE.
		/// </summary>
		public const string LEVEL_UP_TITLE = "LEVEL_UP_TITLE";

		public const string LEVEL_UP_MESSAGE = "LEVEL_UP_MESSAGE";

		public const string MASTER_LEVEL_UP_TITLE = "MASTER_LEVEL_UP_TITLE";

		public const string MASTER_LEVEL_UP_MESSAGE = "MASTER_LEVEL_UP_MESSAGE";

		public const string MASTER_LEVEL_UP_MESSAGE_COMPLETED = "MASTER_LEVEL_UP_MESSAGE_COMPLETED";

		public const string LAST_LEVEL_UP_TITLE = "LAST_LEVEL_UP_TITLE";

		public const string LAST_LEVEL_UP_MESSAGE = "LAST_LEVEL_UP_MESSAGE";

		public const string LAST_LEVEL_WIZARD_NAME = "LAST_LEVEL_WIZARD_NAME";

		public const string FINAL_LEVEL_UP_TITLE = "FINAL_LEVEL_UP_TITLE";

		public const string FINAL_LEVEL_UP_MESSAGE = "FINAL_LEVEL_UP_MESSAGE";

		public const string FINISH_YOUR = "FINISH_YOUR";

		public const string TOWER = "TOWER";

		public const string ENEMY_FIRST = "ENEMY_FIRST";

		/// <summary>
		/// RATE_POPUP_TITLE and RATE_POPUP_TEXT are followed by seven RATE_ keys ending in _TEXT;
		/// RATE_US elsewhere in the class is a different key.
		/// </summary>
		public const string RATE_POPUP_TITLE = "RATE_POPUP_TITLE";

		public const string RATE_POPUP_TEXT = "RATE_POPUP_TEXT";

		public const string RATE_BUY_COIN_TEXT = "RATE_BUY_COIN_TEXT";

		public const string RATE_GIFT_TEXT = "RATE_GIFT_TEXT";

		public const string RATE_OUTFIT_TEXT = "RATE_OUTFIT_TEXT";

		public const string RATE_UNLOCK_STAGE_TEXT = "RATE_UNLOCK_STAGE_TEXT";

		public const string RATE_PVP_TEXT = "RATE_PVP_TEXT";

		public const string RATE_DAILY_TASK_TEXT = "RATE_DAILY_TASK_TEXT";

		public const string RATE_SWITCH_SCENE_TEXT = "RATE_SWITCH_SCENE_TEXT";

		public const string NEXT_LEVEL = "NEXT_LEVEL";

		public const string NO_NEW_MISSIONS = "NO_NEW_MISSIONS";

		public const string SHARE_POPUP_TITLE = "SHARE_POPUP_TITLE";

		public const string SHARE_POPUP_TEXT = "SHARE_POPUP_TEXT";

		/// <summary>
		/// GENUINE_TITLE and GENUINE_DESCRIPTION carry the same values as SHARE_POPUP_TITLE and
		/// SHARE_POPUP_TEXT, so either name gives the same key and a switch cannot list both as
		/// case labels.
		/// </summary>
		public const string GENUINE_TITLE = "SHARE_POPUP_TITLE";

		public const string GENUINE_DESCRIPTION = "SHARE_POPUP_TEXT";

		public const string SHARE_TEXT = "SHARE_TEXT";

		public const string SHARE_TO = "SHARE_TO";

		public const string SAVE_TO = "SAVE_TO";

		public const string SAVED = "SAVED";

		public const string DONE = "DONE";

		/// <summary>
		/// Purchase outcomes have four keys (VERIFYING, FAILED, COMPLETE, CANCELLED), while restore
		/// has three, with no cancelled key.
		/// </summary>
		public const string PURCHASE_VERIFYING = "PURCHASE_VERIFYING";

		public const string PURCHASE_FAILED = "PURCHASE_FAILED";

		public const string PURCHASE_COMPLETE = "PURCHASE_COMPLETE";

		public const string PURCHASE_CANCELLED = "PURCHASE_CANCELLED";

		public const string RESTORE_PURCHASES_VERIFYING = "RESTORE_PURCHASES_VERIFYING";

		public const string RESTORE_PURCHASES_COMPLETE = "RESTORE_PURCHASES_COMPLETE";

		public const string RESTORE_PURCHASES_FAILED = "RESTORE_PURCHASES_FAILED";

		public const string MAX = "MAX";

		public const string SHOP_SELECT_TITLE = "SHOP_SELECT_TITLE";

		public const string SHOP_SELECT_DESCRIPTION = "SHOP_SELECT_DESCRIPTION";

		public const string LOADING_HIGHSCORES = "LOADING_HIGHSCORES";

		public const string AUTHENTICATION_NOTIFICATION = "AUTHENTICATION_NOTIFICATION";

		public const string SERVICE_UNAVAILABLE = "SERVICE_UNAVAILABLE";

		public const string _NUMBER = "_NUMBER";

		public const string PLAYER_NAME = "PLAYER_NAME";

		/// <summary>
		/// SUGGESTION_ keys come in plain and _IAP forms for BUY and CANCEL, plus BUY_UPGRADE and
		/// CONTINUE.
		/// </summary>
		public const string SUGGESTION_POPUP_TITLE = "SUGGESTION_POPUP_TITLE";

		public const string SUGGESTION_BUY = "SUGGESTION_BUY";

		public const string SUGGESTION_BUY_UPGRADE = "SUGGESTION_BUY_UPGRADE";

		public const string SUGGESTION_BUY_IAP = "SUGGESTION_BUY_IAP";

		public const string SUGGESTION_CONTINUE = "SUGGESTION_CONTINUE";

		public const string SUGGESTION_CANCEL = "SUGGESTION_CANCEL";

		public const string SUGGESTION_CANCEL_IAP = "SUGGESTION_CANCEL_IAP";

		public const string PURCHASED = "PURCHASED";

		/// <summary>
		/// EndsWith("LOCKED") is true for both WORLD_LOCKED and WORLD_UNLOCKED, so match the whole
		/// value.
		/// </summary>
		public const string WORLD_LOCKED = "WORLD_LOCKED";

		public const string WORLD_UNLOCKED = "WORLD_UNLOCKED";

		public const string WORLD_COMPLETED = "WORLD_COMPLETED";

		public const string DIPLOMA_LABEL = "DIPLOMA_LABEL";

		public const string DIPLOMA_TITLE = "DIPLOMA_TITLE";

		public const string WORLD_TITLE = "WORLD_TITLE";

		public const string MASTER_TITLE = "MASTER_TITLE";

		/// <summary>
		/// GAMECENTER_BUTTON holds GameCenterButton, not its field name, in PascalCase like the
		/// menu names.
		/// </summary>
		public const string GAMECENTER_BUTTON = "GameCenterButton";

		public const string SIGN_IN = "SIGN_IN";

		/// <summary>
		/// These two platform notifications are separate keys from AUTHENTICATION_NOTIFICATION,
		/// which each of them ends with.
		/// </summary>
		public const string GAMECENTER_AUTHENTICATION_NOTIFICATION = "GAMECENTER_AUTHENTICATION_NOTIFICATION";

		public const string PLAYSTORE_AUTHENTICATION_NOTIFICATION = "PLAYSTORE_AUTHENTICATION_NOTIFICATION";

		public const string OFFLINE = "OFFLINE";

		/// <summary>
		/// Special tower-level talk keys come in LARGE and LIMIT pairs numbered 1 and 2.
		/// </summary>
		public const string SPECIAL_TOWERLEVEL_LARGE_TALK_1 = "SPECIAL_TOWERLEVEL_LARGE_TALK_1";

		public const string SPECIAL_TOWERLEVEL_LARGE_TALK_2 = "SPECIAL_TOWERLEVEL_LARGE_TALK_2";

		public const string SPECIAL_TOWERLEVEL_LIMIT_TALK_1 = "SPECIAL_TOWERLEVEL_LIMIT_TALK_1";

		public const string SPECIAL_TOWERLEVEL_LIMIT_TALK_2 = "SPECIAL_TOWERLEVEL_LIMIT_TALK_2";

		/// <summary>
		/// From here on the values are PascalCase and differ from their upper-case field names, for
		/// example RANK1 holding Rank1.
		/// </summary>
		public const string RANK1 = "Rank1";

		public const string RANK2 = "Rank2";

		public const string RANK3 = "Rank3";

		public const string RANK4 = "Rank4";

		public const string REWARD = "Reward";

		/// <summary>
		/// Match sizes run FourMatch, ThreeMatch and TwoMatch; no key exists for a single match.
		/// </summary>
		public const string FOUR_MATCH = "FourMatch";

		public const string THREE_MATCH = "ThreeMatch";

		public const string TWO_MATCH = "TwoMatch";

		/// <summary>
		/// PvpRoom is a prefix of PvpRoomClose and PvpRoomIdError, so compare whole values.
		/// </summary>
		public const string PVP_RANDOM = "PvpRandom";

		public const string PVP_FRIEND = "PvpFriend";

		public const string PVP_NEARBY = "PvpNearby";

		public const string PVP_ROOM = "PvpRoom";

		public const string PVP_ROOM_CLOSE = "PvpRoomClose";

		public const string PVP_MATCH = "PvpMatch";

		public const string PVP_JOIN_ROOM = "PvpJoinRoom";

		public const string PVP_ROOM_ID_ERROR = "PvpRoomIdError";
	}
}

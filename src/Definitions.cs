public static class Definitions
{
	public const string AD_NUMBER_FINISH = "AD_NUMBER_FINISH";
	// The gift statuses are GameData.GiftStatusCodes' values: HttpAndroidGiftRoutine maps them to the GiftResult of the same names.
	public const string GIFT_ERR_C_EXCLU = GameData.GiftStatusCodes.CHANNEL_EXCLUSIVE;
	public const string GIFT_ERR_INVALID = GameData.GiftStatusCodes.INVALID_CODE;
	public const string GIFT_ERR_RECEVIED = GameData.GiftStatusCodes.RECEIVED;
	public const string GIFT_KEY_BRICK = "GIFT_KEY_BRICK";
	public const string GIFT_KEY_DIAMOND = "GIFT_KEY_DIAMOND";
	public const string GIFT_KEY_GIFTS = "GIFT_KEY_GIFTS";
	public const string GIFT_KEY_LIFEPOWER = "GIFT_KEY_LIFEPOWER";
	public const string GIFT_KEY_MONEY = "GIFT_KEY_MONEY";
	public const string GIFT_KEY_MSG = "GIFT_KEY_MSG";
	public const string GIFT_KEY_SCORE = "GIFT_KEY_SCORE";
	// HttpAndroidGiftRoutine's unused QUERY_GIFT_URL is the query address it sends to here.
	public const string GIFT_KEY_URL = "http://gift.example/query?data=";
	public const string GIFT_PREFIX_ALL = "GIFT_PREFIX_ALL";
	public const string GIFT_PREFIX_BRICK_DASH = "GIFT_PREFIX_BRICK_DASH";
	public const string GIFT_PREFIX_BRICK_DASH_ALL = "GIFT_PREFIX_BRICK_DASH_ALL";
	public const string GIFT_PREFIX_COIN = "GIFT_PREFIX_COIN";
	public const string GIFT_PREFIX_COIN_ALL = "GIFT_PREFIX_COIN_ALL";
	public const string GIFT_PREFIX_COIN_DASH_ALL = "GIFT_PREFIX_COIN_DASH_ALL";
	public const string GIFT_PREFIX_DIAMOND = "GIFT_PREFIX_DIAMOND";
	public const string GIFT_PREFIX_DIAMOND_ALL = "GIFT_PREFIX_DIAMOND_ALL";
	public const string GIFT_PREFIX_MORE_ENERGY = "GIFT_PREFIX_MORE_ENERGY";
	public const string GIFT_PREFIX_MORE_ENERGY_ALL = "GIFT_PREFIX_MORE_ENERGY_ALL";
	public const string GIFT_PREFIX_MORE_SCORE = "GIFT_PREFIX_MORE_SCORE";
	public const string GIFT_PREFIX_MORE_SCORE_ALL = "GIFT_PREFIX_MORE_SCORE_ALL";
	public const string GIFT_STATUS_OK = GameData.GiftStatusCodes.OK;
	public const string HAS_NO_AD = "HAS_NO_AD";
	public const string LAST_POWERUP = "LAST_POWERUP";
	public const string LOG_FUN_ERR_MSG = "LOG_FUN_ERR_MSG";
	public const string LOG_TAG_GIFT = "LOG_TAG_GIFT";
	public const string LOG_TEST_MSG = "LOG_TEST_MSG";
	public const string MENU_BADGE = "MENU_BADGE";
	public const string MENU_BUY_COIN = "MENU_BUY_COIN";
	public const string MENU_INVENTORY = "MENU_INVENTORY";
	public const string MENU_MISSION = "MENU_MISSION";
	public const string MENU_PET = "MENU_PET";
	public const string MENU_SHOP = "MENU_SHOP";
	public const string PC_BrickDash = VarName.PROPS_DASH; // HttpAndroidGiftRoutine.cs:139 adds the gift's brick dashes; BrickDashProps.cs:19 counts and spends the owned ones under this var (Props.cs:34,103-112)
	public const string PC_Diamond = AppKeyConstant.VAR_KEY_USER_HASDIAMOND; // HttpAndroidGiftRoutine.cs:136 adds the gift's diamonds; EndGameDialog.cs:51,136 spends the continue's diamonds from this var
	public static readonly string PC_Money = PREF.COINS; // HttpAndroidGiftRoutine.cs:135 adds the gift's coin; BuyableShopItem.cs:31-36 pays the shop's prices from StringTable.varCoins()
	public const string PC_MoreLifePower = VarName.PROPS_MORE_LIFE; // HttpAndroidGiftRoutine.cs:138 adds the gift's extra lives; MoreLifeProps.cs:14 counts and spends the owned ones under this var
	public const string PC_MoreScore = VarName.PROPS_SCORE; // HttpAndroidGiftRoutine.cs:137 adds the gift's score boosts; ScoreProps.cs:14 counts and spends the owned ones under this var
	public const string UID = "UID";
	public const string VAR_NAME = "VAR_NAME";
}

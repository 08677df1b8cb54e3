/*
 * Defines string constants grouped into three holder classes: SaveKeys gathers key names for
 * player progress, settings, shop items, tasks, logs and store product identifiers, while LevelIds
 * and WorldIds hold level and world identifiers. No methods are declared, so the classes only
 * supply values. The one piece of run-time work is the static AVAILABLE_VALUES array in SaveKeys,
 * which is filled when SaveKeys is initialized and lists many of the keys. Every other member is
 * const, so C# copies its value into each calling assembly at compile time, and a changed value
 * only takes effect once those callers are rebuilt.
 */
namespace App.Definitions
{
    /// <summary>
    /// Every member is const or static, so nothing here depends on an instance and all access goes
    /// through the type name.
    /// </summary>
    public class SaveKeys
    {
        /// <summary>
        /// The keys from HEIGHT down to ROOFS_ON_MINI_BASES are the ones listed in
        /// AVAILABLE_VALUES, in this same declaration order. Keys declared after that array are not
        /// in it.
        /// </summary>
        public const string HEIGHT = "Height";
        public const string SCORE = "Score";
        public const string BRICKS_IN_TOWER = "BricksInTower";

        public const string TINY_BRICKS_IN_TOWER = "TinyBricksInTower";

        public const string LARGE_BRICKS_IN_TOWER = "LargeBricksInTower";
        public const string GOLDEN_BRICKS_IN_TOWER = "GoldenBricksInTower";

        public const string TINY_BRICKS_PLACED = "TinyBricksPlaced";
        public const string LARGE_BRICKS_PLACED = "LargeBricksPlaced";
        public const string GOLDEN_BRICKS_PLACED = "GoldenBricksPlaced";

        public const string STREAK = "Streak";
        public const string CHECKPOINTS = "Checkpoints";

        public const string COINS_EARNED = "CoinsEarned";
        public const string COINS_EARNED_FOR_LEVEL_UP = "CoinsEarnedForLevelUp";
        public const string COINS_SPENT = "CoinsSpent";
        public const string COINS_PURCHASED = "CoinsPurchased";
        /// <summary>
        /// The stored text is spelled differently from the constant name. Any code that matches
        /// this key by its text must use the value exactly as written here, not a spelling inferred
        /// from the name.
        /// </summary>
        public const string COINS_EARNED_IN_CHECKPOINT = "CoinsEarnedInCheckpoins";

        public const string CHECKPOINT_HEIGHT = "CheckpointHeight";
        public const string MAX_POWERUP_LEVEL_USED = "MaxPowerupLevelUsed";

        /// <summary>
        /// As with COINS_EARNED_IN_CHECKPOINT, the value's spelling does not follow the constant
        /// name, so the value itself is the key.
        /// </summary>
        public const string DISCARDED_BRICKS = "DiscaredBricks";
        public const string DROPPED_BRICKS = "DroppedBricks";
        public const string SPAWNED_BRICKS = "SpawnedBricks";

        public const string ROTATES = "Rotates";
        public const string TOWER_LEVEL = "TowerLevel";
        public const string CAMERA_HEIGHT = "CameraHeight";
        public const string CAMERA_OFFSET = "CameraOffset";

        public const string SELECTED_WORLD = "SelectedWorld";
        public const string UNLOCK_SHOWN = "UnlockShown";

        public const string BRICKS_LEFT = "BricksLeft";
        public const string NEXT_BRICK = "NextBrick";

        public const string MAX_HEALTH = "MaxHealth";
        public const string COINS = "Coins";
        public const string HEALTH = "Health";

        public const string MANA = "Mana";
        public const string MAX_MANA = "MaxMana";
        public const string MANA_USED = "ManaUsed";
        public const string UNDO_USED = "UndoUsed";
        public const string BRICK_DROP_SPEED = "BrickDropSpeed";
        public const string WIND_FORCE = "WindForce";

        /// <summary>
        /// The only key in this block whose value starts with a lowercase letter. String equality
        /// in .NET is case-sensitive by default, so "NeedDecrypt" would not match it.
        /// </summary>
        public const string NEED_DECRYPT = "needDecrypt";

        public const string ENEMY_LAST_HEIGHT = "EnemyLastHeight";
        public const string ENEMY_START_HEIGHT = "EnemyStartHeight";
        public const string ENEMY_HEIGHT_INCREASE_MIN = "EnemyHeightIncreaseMin";
        public const string ENEMY_HEIGHT_INCREASE_MAX = "EnemyHeightIncreaseMax";
        public const string ENEMY_BASE_LEVEL = "EnemyBaseLevel";

        /// <summary>
        /// The value does not match the constant name, so searching stored data for a "StarsEarned"
        /// text finds nothing. Code that reads this key must use the constant or its exact value.
        /// </summary>
        public const string STARS_EARNED = "BricksEarned";
        public const string GAMES_PLAYED = "GamesPlayed";
        public const string TIME_PLAYED = "TimePlayed";

        public const string DROP_SPEED_SPEED_UP = "DropSpeedSpeedUp";

        /// <summary>
        /// These three PascalCase constants hold values identical to their names, unlike most
        /// neighbours, whose upper-case names map to PascalCase values.
        /// </summary>
        public const string RotationAllowed = "RotationAllowed";
        public const string MoveHorizontallyAllowed = "MoveHorizontallyAllowed";
        public const string MoveDownAllowed = "MoveDownAllowed";

        /// <summary>
        /// The value is the upper-case constant name itself, not the PascalCase form used by most
        /// keys around it. A case-sensitive comparison against "TutorialsDone" would fail.
        /// </summary>
        public const string TUTORIALS_DONE = "TUTORIALS_DONE";

        public const string NotInGameEventActive = "NotInGameEventActive";

        public const string UPGRADABLE_LONG_BRICKS = "UpgradableLongBricks";
        public const string UPGRADABLE_MINI_BASE = "UpgradableMiniBase";
        public const string UPGRADABLE_STABILIZE = "UpgradableStabilize";
        public const string UPGRADABLE_SLOWDOWN = "UpgradableSlowdown";
        public const string UPGRADABLE_GOLDEN_BRICKS = "UpgradableGoldenBricks";
        public const string UPGRADABLE_HEALTH = "UpgradableHealth";
        public const string UPGRADABLE_MANA = "UpgradableMana";

        /// <summary>
        /// The INSTANT_EXTRA_* values repeat their upper-case constant names, as do
        /// GOLDEN_MULTIPLIER and TUTORIALS_DONE.
        /// </summary>
        public const string INSTANT_EXTRA_COINS = "INSTANT_EXTRA_COINS";
        public const string INSTANT_EXTRA_HEALTH = "INSTANT_EXTRA_HEALTH";
        public const string INSTANT_EXTRA_MANA = "INSTANT_EXTRA_MANA";

        public const string AdditionalHealth = "AdditionalHealth";
        public const string HeadStart = "HeadStart";

        public const string Zoom = "Zoom";

        public const string GOLDEN_MULTIPLIER = "GOLDEN_MULTIPLIER";

        public const string BRICK_WORTH = "BrickWorth";

        /// <summary>
        /// Stores how many bricks of other type were turned into gold with powerup "Cold Brick"
        /// </summary>
        public const string ICE_BRICKS_TURNED_GOLD = "IceBricksTurnedGold";

        /// <summary>
        /// The three active-mission slots are separate keys, not an indexed pattern. Adding a
        /// fourth slot needs a new constant and a hand-made entry in AVAILABLE_VALUES.
        /// </summary>
        public const string MISSION_LEVEL = "MissionLevel";
        public const string ACTIVE_MISSION_1 = "ActiveMission1";
        public const string ACTIVE_MISSION_2 = "ActiveMission2";
        public const string ACTIVE_MISSION_3 = "ActiveMission3";
        public const string TOTAL_MISSION_VALUE = "TotalMissionValue";
        public const string TOTAL_LEVEL_VALUE = "TotalLevelValue";
        public const string MISSIONS_COMPLETED = "MissionsCompleted";

        public const string SELECTED_HOUSE = "SelectedHouse";
        public const string SELECTED_OUTFIT = "SelectedOutfit";
        public const string SELECTED_MASK = "SelectedMask";
        public const string SELECTED_HAT = "SelectedHat";
        public const string SELECTED_STAFF = "SelectedStaff";

        public const string POWERUPS_ACQUIRED = "PowerupsAcquired";
        public const string POWERUPS_UPGRADED = "PowerupsUpgraded";
        public const string POWERUPS_UPGRADED_TO_MAX = "PowerupsUpgradedToMax";

        public const string TOWERS_SHARED = "TowersShared";

        public const string LIKED_ON_FACEBOOK = "LikedOnFacebook";
        public const string FOLLOWED_ON_TWITER = "FollowedOnTwitter";

        public const string OBSTACLES_HIT = "ObstaclesHit";
        public const string ROOFS_ON_MINI_BASES = "RoofsOnMiniBases";

        /// <summary>
        /// Declared static rather than const because an array cannot be const and its last element
        /// comes from calling Strings.StringTable.RT(). That call runs during SaveKeys' type
        /// initialization, no later than the first read of this field. Const members are inlined
        /// and never trigger it. If the call throws, reading this field raises
        /// TypeInitializationException, while the constants stay usable. Declaring a new key does
        /// not add it here; it has to be appended to this initializer by hand.
        /// </summary>
        public static string[] AVAILABLE_VALUES =
        {
            HEIGHT,
            SCORE,
            BRICKS_IN_TOWER,

            TINY_BRICKS_IN_TOWER,
            LARGE_BRICKS_IN_TOWER,
            GOLDEN_BRICKS_IN_TOWER,

            TINY_BRICKS_PLACED,
            LARGE_BRICKS_PLACED,
            GOLDEN_BRICKS_PLACED,

            STREAK,
            CHECKPOINTS,

            COINS_EARNED,
            COINS_EARNED_FOR_LEVEL_UP,
            COINS_SPENT,
            COINS_PURCHASED,
            COINS_EARNED_IN_CHECKPOINT,

            CHECKPOINT_HEIGHT,
            MAX_POWERUP_LEVEL_USED,

            DISCARDED_BRICKS,
            DROPPED_BRICKS,
            SPAWNED_BRICKS,

            ROTATES,
            TOWER_LEVEL,
            CAMERA_HEIGHT,
            CAMERA_OFFSET,

            SELECTED_WORLD,
            UNLOCK_SHOWN,

            BRICKS_LEFT,
            NEXT_BRICK,

            MAX_HEALTH,
            COINS,
            HEALTH,

            MANA,
            MAX_MANA,
            MANA_USED,
            UNDO_USED,
            BRICK_DROP_SPEED,
            WIND_FORCE,

            NEED_DECRYPT,

            ENEMY_LAST_HEIGHT,
            ENEMY_START_HEIGHT,
            ENEMY_HEIGHT_INCREASE_MIN,
            ENEMY_HEIGHT_INCREASE_MAX,
            ENEMY_BASE_LEVEL,

            STARS_EARNED,
            GAMES_PLAYED,
            TIME_PLAYED,

            DROP_SPEED_SPEED_UP,

            RotationAllowed,
            MoveHorizontallyAllowed,
            MoveDownAllowed,

            TUTORIALS_DONE,

            NotInGameEventActive,

            UPGRADABLE_LONG_BRICKS,
            UPGRADABLE_MINI_BASE,
            UPGRADABLE_STABILIZE,
            UPGRADABLE_SLOWDOWN,
            UPGRADABLE_GOLDEN_BRICKS,
            UPGRADABLE_HEALTH,
            UPGRADABLE_MANA,

            INSTANT_EXTRA_COINS,
            INSTANT_EXTRA_HEALTH,
            INSTANT_EXTRA_MANA,

            AdditionalHealth,
            HeadStart,
            Zoom,
            GOLDEN_MULTIPLIER,

            BRICK_WORTH,

            ICE_BRICKS_TURNED_GOLD,

            MISSION_LEVEL,
            ACTIVE_MISSION_1,
            ACTIVE_MISSION_2,
            ACTIVE_MISSION_3,
            TOTAL_MISSION_VALUE,
            TOTAL_LEVEL_VALUE,
            MISSIONS_COMPLETED,

            SELECTED_HOUSE,
            SELECTED_OUTFIT,
            SELECTED_MASK,
            SELECTED_HAT,
            SELECTED_STAFF,

            POWERUPS_ACQUIRED,
            POWERUPS_UPGRADED,
            POWERUPS_UPGRADED_TO_MAX,

            TOWERS_SHARED,

            LIKED_ON_FACEBOOK,
            FOLLOWED_ON_TWITER,

            OBSTACLES_HIT,
            ROOFS_ON_MINI_BASES,
            Strings.StringTable.RT()
        };

        // Events

        /// <summary>
        /// Enemy active
        /// </summary>
        public const string ENEMY = "Enemy";
        /// <summary>
        /// These variants all begin with the value of ENEMY, so a prefix test on "Enemy" matches
        /// every one of them as well as ENEMY itself. None of them appear in AVAILABLE_VALUES.
        /// </summary>
        public const string ENEMY_SPEED_UP = "EnemySpeedUp";
        public const string ENEMY_ICE = "EnemyIce";
        public const string ENEMY_LARGE = "EnemyLarge";
        public const string ENEMY_SMALL = "EnemySmall";
        public const string ENEMY_INVISIBLE = "EnemyInvisible";
        public const string ENEMY_WIND = "EnemyWind";
        public const string ENEMY_OBSTACLE = "EnemyObstacle";
        public const string ENEMY_TILT = "EnemyTilt";

        /// <summary>
        /// The value repeats the constant name in PascalCase. Like all keys after AVAILABLE_VALUES,
        /// it is reachable only through the constant.
        /// </summary>
        public const string PROHIBITED_IN_GAME_EVENT_NAME = "ProhibitedInGameEventName";

        /// <summary>
        /// The value is singular while the constant name is plural. Code must use the value as
        /// written.
        /// </summary>
        public const string ADDITIONAL_POWERUP_SLOTS = "AdditionalPowerupSlot";
        public const string POWERUPS_VISIBLE = "PowerupsVisible";
        public const string POWERUP_AT_START = "PowerupAtStart";
        /// <summary>
        /// The value capitalizes "PowerUp" while POWERUPS_VISIBLE and POWERUP_AT_START use
        /// "Powerup". Under case-sensitive comparison the two spellings are distinct keys.
        /// </summary>
        public const string POWERUP_BRICK_WAIT_REDUCTION_FACTOR = "PowerUpBrickWaitReductionFactor";
        /// <summary>
        /// PHYSICS_PAUSED and FLOATING_SPEED keep upper-case values equal to their names, unlike
        /// LAST_BOUGHT_POWERUP beside them.
        /// </summary>
        public const string PHYSICS_PAUSED = "PHYSICS_PAUSED";

        public const string FLOATING_SPEED = "FLOATING_SPEED";
        public const string LAST_BOUGHT_POWERUP = "LastBoughtPowerUp";

        /// <summary>
        /// The value matches the constant name exactly.
        /// </summary>
        public const string PURCHASED_IAP = "PURCHASED_IAP";

        // Network

        public const string _URL = "Url";

        /// <summary>
        /// The value of RESTORED_SAVE_DATA_WORLD_UNLOCK begins with this key's value, so a prefix
        /// or "starts with" test for this key also matches the other one.
        /// </summary>
        public const string RESTORED_SAVE_DATA = "RESTORED_SAVE_DATA";
        public const string RESTORED_SAVE_DATA_WORLD_UNLOCK = "RESTORED_SAVE_DATA_WORLD_UNLOCK";

        // Quality settings

        public const string HIGH_QUALITY = "HIGH_QUALITY";

        // Application rating info

        public const string TIME_OF_RATE_REQUEST = "TIME_OF_RATE_REQUEST";

        /// <summary>
        /// The rating and popup flags from here to AUTHENTICATION_CANCELLED all use their
        /// upper-case constant names as values.
        /// </summary>
        public const string DONT_ASK_FOR_RATE_AGAIN = "DONT_ASK_FOR_RATE_AGAIN";

        public const string QUALITY_POPUP_SHOWN = "QUALITY_POPUP_SHOWN";

        public const string NOT_GENUINE_POPUP_SHOWN = "NOT_GENUINE_POPUP_SHOWN";

        public const string AUTHENTICATION_CANCELLED = "AUTHENTICATION_CANCELLED";

        /// <summary>
        /// The value repeats the constant name.
        /// </summary>
        public const string SHOW_AD_COUNTER = "SHOW_AD_COUNTER";

        /// <summary>
        /// Each ad or promotion kind has its own index key, so the four indexes are stored
        /// independently of one another.
        /// </summary>
        public const string AD_IMPLEMENTATION_INDEX = "AD_IMPLEMENTATION_INDEX";
        public const string BANNER_AD_IMPLEMENTATION_INDEX = "BANNER_AD_IMPLEMENTATION_INDEX";
        public const string CROSS_PROMOTION_IMPLEMENTATION_INDEX = "CROSS_PROMOTION_IMPLEMENTATION_INDEX";
        public const string OFFER_WALL_IMPLEMENTATION_INDEX = "OFFER_WALL_IMPLEMENTATION_INDEX";

        /// <summary>
        /// The reward-stage keys share the FOR_REWARD_STAGE suffix but are separate entries, each
        /// with a value equal to its name.
        /// </summary>
        public const string COIN_PROGRESS_FOR_REWARD_STAGE = "COIN_PROGRESS_FOR_REWARD_STAGE";

        public const string ENERGY_FOR_REWARD_STAGE = "ENERGY_FOR_REWARD_STAGE";
        /// <summary>
        /// The value matches the constant name.
        /// </summary>
        public const string ENERGY_CONSUME = "ENERGY_CONSUME";



        /// <summary>
        /// NEW_SCORE's value is a prefix of this one, so prefix matching on NEW_SCORE also picks up
        /// NEW_SCORE_IN_GAME.
        /// </summary>
        public const string NEW_SCORE_IN_GAME = "NEW_SCORE_IN_GAME";
        public const string NEW_SCORE = "NEW_SCORE";

        /// <summary>
        /// COMBO, VITALITY and DEC_VITALITY_TIME keep upper-case values, while DIAMOND below uses
        /// "Diamond".
        /// </summary>
        public const string COMBO = "COMBO";
        public const string VITALITY = "VITALITY";
        public const string DEC_VITALITY_TIME = "DEC_VITALITY_TIME";
        /// <summary>
        /// The value is PascalCase, but NEED_DIAMOND_IN_GAME's value is upper case. The two keys
        /// differ in casing style, not just in length.
        /// </summary>
        public const string DIAMOND = "Diamond";
        public const string NEED_DIAMOND_IN_GAME = "NEED_DIAMOND_IN_GAME";




        /// <summary>
        /// From here, the ITEM_* keys mostly hold PascalCase values, and their constant names are
        /// reused as stems for the store identifiers further down.
        /// </summary>
        public const string ITEM_NEW_PLAYER_PRESENT = "ItemNewPlayerPresent";


		/// <summary>
		/// The ITEM_* values here are PascalCase, but ITEM_GIFT and MASTER_GIFT keep upper-case
		/// values equal to their names.
		/// </summary>
		public const string ITEM_DOUBLE_COIN = "ItemDoubleCoin";
		public const string ITEM_MORE_SCORE = "ItemMoreScore";
		public const string ITEM_BEGIN_DASH = "ItemBeginDash";
		public const string ITEM_RAGE_POTION = "ItemRagePotion";
		public const string ITEM_MORE_LIFE = "ItemMoreLife";
        public const string ITEM_GIFT = "ITEM_GIFT";
        public const string MASTER_GIFT = "MASTER_GIFT";

		/// <summary>
		/// The value is PascalCase and unrelated in style to the upper-case STAFF_* keys below.
		/// </summary>
		public const string SKILL_LIMIT_DASH = "SkillLimitDash";

		/// <summary>
		/// Coin tiers run from index 0 to 4, and each value ends in its index digit. For example,
		/// ITEM_COIN_2 is the text ItemCoin followed by 2.
		/// </summary>
		public const string ITEM_COIN_0 = "ItemCoin0";
		public const string ITEM_COIN_1 = "ItemCoin1";
		public const string ITEM_COIN_2 = "ItemCoin2";
		public const string ITEM_COIN_3 = "ItemCoin3";
		public const string ITEM_COIN_4 = "ItemCoin4";

		/// <summary>
		/// Diamond tiers follow the same 0 to 4 pattern as the coin tiers, with values ItemDiamond0
		/// to ItemDiamond4.
		/// </summary>
		public const string ITEM_DIAMOND_0 = "ItemDiamond0";
		public const string ITEM_DIAMOND_1 = "ItemDiamond1";
		public const string ITEM_DIAMOND_2 = "ItemDiamond2";
		public const string ITEM_DIAMOND_3 = "ItemDiamond3";
		public const string ITEM_DIAMOND_4 = "ItemDiamond4";

		/// <summary>
		/// Its value is a suffix of FigureShopTabIndex's value, so a suffix test for this key also
		/// matches that one.
		/// </summary>
		public const string ShopTabIndex = "ShopTabIndex";
        /// <summary>
        /// Every STAFF_*, MASK_*, OUTFIT_* and almost every HAT_* value equals its constant name,
        /// trailing underscore included.
        /// </summary>
        public const string STAFF_DEFAULT_ = "STAFF_DEFAULT_";
        public const string STAFF_IVORY_ = "STAFF_IVORY_";
        public const string STAFF_EYE_OF_THE_FROG_ = "STAFF_EYE_OF_THE_FROG_";
        public const string STAFF_MAGICIAN_ = "STAFF_MAGICIAN_";
        public const string STAFF_OF_THE_FLASH_ = "STAFF_OF_THE_FLASH_";
        public const string STAFF_CANDY_CANE_ = "STAFF_CANDY_CANE_";

		/// <summary>
		/// The feathered staff also has a store identifier, STAFF_FEATHERED_IOS_ID, further down.
		/// </summary>
		public const string STAFF_FEATHERED_ = "STAFF_FEATHERED_";
        public const string STAFF_BLIND_MANS_STICK_ = "STAFF_BLIND_MANS_STICK_";
        public const string STAFF_LARGE_ = "STAFF_LARGE_";
        public const string STAFF_TINY_ = "STAFF_TINY_";
        public const string STAFF_GOLDEN_ = "STAFF_GOLDEN_";
        /// <summary>
        /// The mask keys keep the same value-equals-name form, trailing underscore included.
        /// </summary>
        public const string MASK_DEFAULT_ = "MASK_DEFAULT_";
        public const string MASK_FEMALE_ = "MASK_FEMALE_";
        public const string MASK_DUTCH_ = "MASK_DUTCH_";
        public const string MASK_PRO_ = "MASK_PRO_";
        public const string MASK_SMOKING_ = "MASK_SMOKING_";
		/// <summary>
		/// The leprechaun mask, hat and outfit each have a matching *_IOS_ID store identifier
		/// below.
		/// </summary>
		public const string MASK_LEPRECHAUN_ = "MASK_LEPRECHAUN_";

        public const string MASK_LEGENDARY_ = "MASK_LEGENDARY_";
        public const string MASK_SANTA_ = "MASK_SANTA_";
        /// <summary>
        /// Unlike every other hat key, the value has no HAT_ prefix, so code filtering keys by
        /// "HAT_" will skip this one.
        /// </summary>
        public const string HAT_NONE_ = "NONE_";
        public const string HAT_FEMALE_ = "HAT_FEMALE_";
        public const string HAT_DUTCH_ = "HAT_DUTCH_";
        public const string HAT_POINTY_ORANGE_ = "HAT_POINTY_ORANGE_";
        public const string HAT_PRO_ = "HAT_PRO_";
        public const string HAT_SMOKING_ = "HAT_SMOKING_";
        public const string HAT_LEPRECHAUN_ = "HAT_LEPRECHAUN_";
        public const string HAT_CHRISTMAS_ = "HAT_CHRISTMAS_";
        public const string HAT_LEGENDARY_ = "HAT_LEGENDARY_";
        /// <summary>
        /// The outfit keys follow the same form as the staff and mask keys.
        /// </summary>
        public const string OUTFIT_DEFAULT_ = "OUTFIT_DEFAULT_";
        public const string OUTFIT_FEMALE_ = "OUTFIT_FEMALE_";
        public const string OUTFIT_DUTCH_ = "OUTFIT_DUTCH_";
        public const string OUTFIT_PRO_ = "OUTFIT_PRO_";
        public const string OUTFIT_SMOKING_ = "OUTFIT_SMOKING_";

		public const string OUTFIT_LEPRECHAUN_ = "OUTFIT_LEPRECHAUN_";

        public const string OUTFIT_LEGENDARY_ = "OUTFIT_LEGENDARY_";
        public const string OUTFIT_SANTA_ = "OUTFIT_SANTA_";
        /// <summary>
        /// The value repeats the constant name. Its last part equals ShopTabIndex's value, which
        /// matters if keys are ever matched by suffix.
        /// </summary>
        public const string FigureShopTabIndex = "FigureShopTabIndex";
        /// <summary>
        /// Identity keys whose values repeat their names.
        /// </summary>
        public const string UUID = "UUID";
        public const string NICKNAME = "NICKNAME";
        public const string RANK_PHOTO = "RANK_PHOTO";
        /// <summary>
        /// The TASK_* keys are separate from SUCCEED_TASK_COUNT, whose value does not start with
        /// TASK_, so a "TASK_" prefix filter misses it.
        /// </summary>
        public const string TASK_PLAY_TIME = "TASK_PLAY_TIME";
        public const string TASK_REFRESH_TIME_STAMP = "TASK_REFRESH_TIME_STAMP";
        public const string TASK_TODAY_SIGN = "TASK_TODAY_SIGN";
        public const string TASK_SIGN_REWARD_LEVEL = "TASK_SIGN_REWARD_LEVEL";
        public const string SUCCEED_TASK_COUNT = "SUCCEED_TASK_COUNT";
        public const string TASK_LIMIT_TIME = "TASK_LIMIT_TIME";
        public const string TASK_CATEGORY_ID = "TASK_CATEGORY_ID";
        public const string TASK_ID = "TASK_ID";
        /// <summary>
        /// FIRST_OPEN_* flags are separate per screen, and their values equal their names.
        /// </summary>
        public const string FIRST_OPEN_RANKING_LIST = "FIRST_OPEN_RANKING_LIST";
        public const string FIRST_OPEN_PVP_DIALOG = "FIRST_OPEN_PVP_DIALOG";
        /// <summary>
        /// The value equals the constant name.
        /// </summary>
        public const string SCORE_WORLD_BONUS = "SCORE_WORLD_BONUS";
        /// <summary>
        /// Both values repeat their PascalCase constant names.
        /// </summary>
        public const string RalmetorUDID = "RalmetorUDID";
        public const string RalmetorAccountID = "RalmetorAccountID";
        /// <summary>
        /// The constant name and its value are spelled differently. The value is "DeviceModel", and
        /// that value is the key.
        /// </summary>
        public const string DevideModel = "DeviceModel";
        /// <summary>
        /// The four timestamp keys are PascalCase values equal to their names.
        /// </summary>
        public const string ActivationTimeStamp = "ActivationTimeStamp";
        public const string LoginTimeStamp = "LoginTimeStamp";
        public const string LastLogTimeStamp = "LastLogTimeStamp";
        public const string LogoutTimeStamp = "LogoutTimeStamp";
        /// <summary>
        /// The PascalCase keys from CoinSum to YuanbaoGainLogInfo each hold a value identical to
        /// the constant name.
        /// </summary>
        public const string CoinSum = "CoinSum";
        public const string MaxCombo = "MaxCombo";
        public const string HaveNewMaxScore = "HaveNewMaxScore";
        /// <summary>
        /// The *LogInfo keys from here to YuanbaoGainLogInfo all end in "LogInfo", so a suffix test
        /// on that text selects the whole group.
        /// </summary>
        public const string NewMaxScoreLogInfo = "NewMaxScoreLogInfo";
        public const string TaskLogInfo = "TaskLogInfo";
        public const string LevelBeginTime = "LevelBeginTime";
        public const string LevelLogInfo = "LevelLogInfo";
        public const string GoldChangeLogInfo = "GoldChangeLogInfo";
        public const string ItemChangeLogInfo = "ItemChangeLogInfo";
        public const string PrepaidLogInfo = "PrepaidLogInfo";
        public const string ItemBuyLogInfo = "ItemBuyLogInfo";
        public const string YuanbaoUseLogInfo = "YuanbaoUseLogInfo";
        public const string YuanbaoGainLogInfo = "YuanbaoGainLogInfo";
        /// <summary>
        /// From here to MASK_LEPRECHAUN_IOS_ID, the values are store product identifiers in
        /// reverse-domain form, not storage keys. Each pairs with the item key sharing its name
        /// stem, such as ITEM_DOUBLE_COIN with ITEM_DOUBLE_COIN_IOS_ID.
        /// </summary>
        public const string ITEM_DOUBLE_COIN_IOS_ID = "com.zenvalor.mtxy.101";
        public const string ITEM_NEW_PLAYER_PRESENT_IOS_ID = "com.zenvalor.mtxy.201";
        /// <summary>
        /// These two identifiers lack the _IOS part in their names, unlike the other store
        /// identifiers, and pair with ITEM_GIFT and MASTER_GIFT.
        /// </summary>
        public const string ITEM_GIFT_ID = "com.zenvalor.mtxy.202";
        public const string MASTER_GIFT_ID = "com.zenvalor.mtxy.203";

		/// <summary>
		/// The numeric suffixes do not follow the tier index; coin tiers 3, 2, 1, 0 come before
		/// tier 4. Pair each identifier with its tier by constant name, never by position.
		/// </summary>
		public const string ITEM_COIN_3_IOS_ID = "com.zenvalor.mtxy.401";
		public const string ITEM_COIN_2_IOS_ID = "com.zenvalor.mtxy.402";
		public const string ITEM_COIN_1_IOS_ID = "com.zenvalor.mtxy.403";
		public const string ITEM_COIN_0_IOS_ID = "com.zenvalor.mtxy.404";
		public const string ITEM_COIN_4_IOS_ID = "com.zenvalor.mtxy.405";
		/// <summary>
		/// Diamond identifiers use the same out-of-index-order numbering as the coin identifiers
		/// above.
		/// </summary>
		public const string ITEM_DIAMOND_3_IOS_ID = "com.zenvalor.mtxy.501";
		public const string ITEM_DIAMOND_2_IOS_ID = "com.zenvalor.mtxy.502";
		public const string ITEM_DIAMOND_1_IOS_ID = "com.zenvalor.mtxy.503";
		public const string ITEM_DIAMOND_0_IOS_ID = "com.zenvalor.mtxy.504";
		public const string ITEM_DIAMOND_4_IOS_ID = "com.zenvalor.mtxy.505";

		/// <summary>
		/// Only the feathered staff and the three leprechaun cosmetics have store identifiers; the
		/// other cosmetic keys have none.
		/// </summary>
		public const string STAFF_FEATHERED_IOS_ID = "com.zenvalor.mtxy.301";
        public const string OUTFIT_LEPRECHAUN_IOS_ID = "com.zenvalor.mtxy.302";
        public const string HAT_LEPRECHAUN_IOS_ID = "com.zenvalor.mtxy.303";
        public const string MASK_LEPRECHAUN_IOS_ID = "com.zenvalor.mtxy.304";
        /// <summary>
        /// The flags and counters from here to the end of SaveKeys use upper-case values equal to
        /// their constant names, except GamePlayerUID, which is PascalCase.
        /// </summary>
        public const string NOTIFICATION_PUSHED = "NOTIFICATION_PUSHED";
        public const string GamePlayerUID = "GamePlayerUID";
        public const string FIRST_SET_NAME = "FIRST_SET_NAME";
        public const string PROTOCOL_AGREED = "PROTOCOL_AGREED";
        /// <summary>
        /// The value matches the constant name.
        /// </summary>
        public const string SET_IDFA = "SET_IDFA";
        public const string UPLOAD_SCORE_ALLOWED = "UPLOAD_SCORE_ALLOWED";
        /// <summary>
        /// FIRST_SHARE_TODAY and SHARE_REWARD_TIME_STAMP are separate keys, one a flag and the
        /// other a timestamp.
        /// </summary>
        public const string FIRST_SHARE_TODAY = "FIRST_SHARE_TODAY";
        public const string SHARE_REWARD_TIME_STAMP = "SHARE_REWARD_TIME_STAMP";
        /// <summary>
        /// Both TIME_LIMIT_* values begin with "TIME_LIMIT_", and TASK_LIMIT_TIME is a separate key
        /// despite the similar wording.
        /// </summary>
        public const string TIME_LIMIT_PLAY_TIME = "TIME_LIMIT_PLAY_TIME";
        public const string TIME_LIMIT_TIME_STAMP = "TIME_LIMIT_TIME_STAMP";
        public const string PROPS_EXTRA_LIFE = "PROPS_EXTRA_LIFE";
        /// <summary>
        /// The two PvP keys are independent and share no value prefix.
        /// </summary>
        public const string TIME_LAST_PVP_ACTIVE = "TIME_LAST_PVP_ACTIVE";
        public const string COUNT_PVP_ACTIVE = "COUNT_PVP_ACTIVE";
        /// <summary>
        /// DAYS_OF_SIGNING and LAST_SIGN_TIME are separate from TASK_TODAY_SIGN and
        /// TASK_SIGN_REWARD_LEVEL above.
        /// </summary>
        public const string DAYS_OF_SIGNING = "DAYS_OF_SIGNING";
        public const string LAST_SIGN_TIME = "LAST_SIGN_TIME";
    }

    /// <summary>
    /// Each level id is a WorldIds value followed by an underscore and a level number. For example,
    /// WORLD_1 plus "_2" gives WORLD_1_2.
    /// </summary>
    public class LevelIds
    {
        public const string WORLD_1_1 = "WORLD_1_1";
        public const string WORLD_1_2 = "WORLD_1_2";
        public const string WORLD_2_1 = "WORLD_2_1";
        public const string WORLD_2_2 = "WORLD_2_2";
        public const string WORLD_3_1 = "WORLD_3_1";
        public const string WORLD_3_2 = "WORLD_3_2";
        public const string WORLD_4_1 = "WORLD_4_1";
        public const string WORLD_4_2 = "WORLD_4_2";
        public const string WORLD_5_1 = "WORLD_5_1";
        public const string WORLD_5_2 = "WORLD_5_2";

        /// <summary>
        /// World 6 has only one level id here, while worlds 1 to 5 have two each.
        /// </summary>
        public const string WORLD_6_1 = "WORLD_6_1";
    }

    /// <summary>
    /// World ids are the level ids with the trailing level number removed.
    /// </summary>
    public class WorldIds
    {
        /// <summary>
        /// Every WorldIds and LevelIds value starts with this prefix, so a prefix test alone cannot
        /// tell a world id from a level id. WORLD_1 is itself a prefix of WORLD_1_1 and WORLD_1_2.
        /// </summary>
        public const string WORLD_PREFIX = "WORLD_";

        public const string WORLD_1 = "WORLD_1";
        public const string WORLD_2 = "WORLD_2";
        public const string WORLD_3 = "WORLD_3";
        public const string WORLD_4 = "WORLD_4";
        public const string WORLD_5 = "WORLD_5";
        public const string WORLD_6 = "WORLD_6";
    }
}

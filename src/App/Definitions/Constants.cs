/*
 * Holds the string keys the game passes around for sub menus, visual effects, camera groups,
 * achievements, staffs, outfits, game states, levels, tutorials and stat names, grouped into
 * classes that contain only constants. The string value, not the C# identifier, is what has to
 * match wherever a key is compared or stored, and in several places the two differ. UiEventNames
 * and GameStates also expose an AVAILABLE_VALUES array that lists a chosen set of their keys for
 * code that needs to enumerate them. Some classes hold underscore-led fragments such as "_ROOF" or
 * "_Total", which form a full key only when appended to another string. GameStates alone takes two
 * values from outside this file, one at compile time and one when the class is first initialized.
 */
namespace App.Definitions {
	/// <summary>
	/// Sub menus.
	/// </summary>
	public class UiEventNames {
		/// <summary>
		/// These values are PascalCase, unlike the upper-case keys in GameStates. So
		/// UiEventNames.PAUSE ("Pause") and GameStates.PAUSE ("PAUSE") are different strings under
		/// an ordinal comparison and equal only under a case-insensitive one.
		/// </summary>
		public const string PAUSE   = "Pause";
		public const string INSUFFICIENT_COINS = "InsufficientCoins";
		public const string MENU    = "Menu";
		public const string PROMPT    = "Prompt";
		/// <summary>
		/// This key is declared but not listed in AVAILABLE_VALUES below, which holds the other 23
		/// names. Code that enumerates that array will not see it.
		/// </summary>
		public const string MISSION_UPDATE = "MissionUpdate";
		public const string NO_FACEBOOK = "NoFacebook";
		public const string LEVEL_UP = "LevelUp";
		public const string LAST_LEVEL_UP = "LastLevelUp";
		public const string FINAL_LEVEL_UP = "FinalLevelUp";
		public const string SHARE = "Share";
		public const string IAP_DISABLED = "IAPDisabled";
		public const string PURCHASE = "Purchase";
		public const string SUGGESTION = "Suggestion";
		public const string STATISTICS = "Statistics";
		public const string LANGUAGE_SELECT = "LanguageSelect";
		public const string SET_QUALITY = "SetQuality";
		public const string NOT_GENUINE = "NotGenuine";
		public const string REMOVE_ADS  = "RemoveAds";
		public const string SHOP = "Shop";
		public const string FIGURESHOP = "FigureShop";
		public const string TASK_REWARD = "TaskReward";
		public const string SHARE_REWARD = "ShareReward";
		public const string SIGNING_POPUP = "SigningPopup";
		/// <summary>
		/// The identifier reads REWORD, but the value is "SigningRewardPopup", and a string
		/// comparison sees only the value. This value and SIGNING_POPUP both start with "Signing",
		/// so a prefix test on that word matches both.
		/// </summary>
		public const string SIGNING_REWORD_POPUP = "SigningRewardPopup";
		
		// menus
		public static string[] AVAILABLE_VALUES = new string[] {
			PAUSE, INSUFFICIENT_COINS, MENU, PROMPT, NO_FACEBOOK,
			LEVEL_UP, LAST_LEVEL_UP, FINAL_LEVEL_UP, SHARE, IAP_DISABLED,
			PURCHASE, SUGGESTION, STATISTICS, LANGUAGE_SELECT, SET_QUALITY, NOT_GENUINE, REMOVE_ADS,
			SHOP, FIGURESHOP, SIGNING_POPUP, SIGNING_REWORD_POPUP,TASK_REWARD,SHARE_REWARD
		};
		
	}
	
	/// <summary>
	/// Messages.
	/// </summary>
	public class TextPlaceholders {
		/// <summary>
		/// The braces are part of the value. If text containing this key were passed to
		/// string.Format as its format string, "{BRICK_LIMIT}" would be parsed as a format item and
		/// throw FormatException, because the text inside the braces is not an index.
		/// </summary>
		public const string BRICK_LIMIT = "{BRICK_LIMIT}";		
	}
	
	/// <summary>
	/// Effects
	/// </summary>
	public class EffectNames {
		/// <summary>
		/// Each value in this class spells out its own identifier exactly, for example POOF is
		/// "POOF". A rename in C# therefore keeps working only while the string itself is left
		/// unchanged.
		/// </summary>
		public const string POOF 					= "POOF";
		public const string STAR 					= "STAR";
		public const string STAR_POOF 				= "STAR_POOF";
		public const string STAR_PARTICLE 			= "STAR_PARTICLE";
		public const string STAR_PARTICLE_DIPLOMA	= "STAR_PARTICLE_DIPLOMA";
		public const string MISSION_COMPLETED		= "MISSION_COMPLETED";
		public const string DANGER_LABEL			= "DANGER_LABEL";
		public const string DANGER_FOR_CHARACTER    = "DANGER_FOR_CHARACTER";
		public const string FRIEND_SCORE_MARKER		= "FRIEND_SCORE_MARKER";
		public const string BREEZE					= "BREEZE";
		public const string BIRD_HIT_PARTICLE		= "BIRD_HIT_PARTICLE";
		public const string BIRD_TAP_PARTICLE		= "BIRD_TAP_PARTICLE";
		public const string UNDO_PARTICLE           = "UNDO_PARTICLE";
		
		public const string FLOATING_POWER_UP		= "FLOATING_POWER_UP";	
		public const string POWERUP_TRAIL_PARTICLE	= "POWERUP_TRAIL_PARTICLE";	
		public const string MINI_BASE				= "MINI_BASE";
		public const string MINI_BASE_PLANT			= "MINI_BASE_PLANT";
		public const string LIGHTNING				= "LIGHTNING";
		public const string BASK_MESSAGE			= "BASK_MESSAGE";
		public const string USERINFO_MESSAGE		= "USERINFO_MESSAGE";
		public const string COIN					= "COIN";
		public const string COIN_PARTICLE			= "COIN_PARTICLE";
		public const string SUN_RAYS				= "SUN_RAYS";
		/// <summary>
		/// "SUN_RAYS" begins with "SUN_RAY", so a StartsWith test for this key also matches
		/// SUN_RAYS. Only an exact comparison tells the two apart.
		/// </summary>
		public const string SUN_RAY					= "SUN_RAY";
		public const string LIFE_LOST_CROSS 		= "LIFE_LOST_CROSS";
		public const string CHECKPOINT_DIAMOND	 	= "CHECKPOINT_DIAMOND";
		public const string CHECKPOINT_HEART	 	= "CHECKPOINT_HEART";
		public const string HEART_SPRITE	 		= "HEART_SPRITE";
		
		public const string CAST_BLAST_EFFECT		= "CAST_BLAST_EFFECT";
		public const string CAST_BLAST				= "CAST_BLAST";
		public const string CAMERA_FLASH			= "CAMERA_FLASH";
		
		public const string MANA_FILL				= "MANA_FILL";
		public const string FIREWORKS				= "FIREWORKS";
		public const string TALK_IN_GAME			= "TALK_IN_GAME";
		public const string BIRD					= "BIRD";
		public const string BIG_BIRD				= "BIG_BIRD";
		public const string POPUP_BACKGROUND_CLOUDS = "POPUP_BACKGROUND_CLOUDS";
		/// <summary>
		/// This value begins with the whole of POPUP_BACKGROUND_CLOUDS, so a prefix test for the
		/// normal-quality key matches the low-quality one as well.
		/// </summary>
		public const string POPUP_BACKGROUND_CLOUDS_LOW_QUALITY = "POPUP_BACKGROUND_CLOUDS_LOW_QUALITY";

		public const string BIG_BEN					= "BIG_BEN";	
		public const string LIBERTY					= "LIBERTY";
		public const string EIFFEL					= "EIFFEL";
		
		public const string BRICK_PLACED_POOF_1 	= "BRICK_PLACED_POOF_1";
		public const string BRICK_PLACED_POOF_2 	= "BRICK_PLACED_POOF_2";
		public const string BRICK_PLACED_POOF_3 	= "BRICK_PLACED_POOF_3";
		public const string BRICK_PLACED_POOF_4 	= "BRICK_PLACED_POOF_4";
		public const string BRICK_PLACED_DUST 		= "BRICK_PLACED_DUST";
		
		public const string TUTORIAL_WIZARD 		= "TUTORIAL_WIZARD";
		public const string TUTORIAL_DOTTED_LINE	= "TUTORIAL_DOTTED_LINE";
		public const string BEANSTALK_PART_VERTICAL	= "BEANSTALK_PART_VERTICAL";
		public const string BEANSTALK_PART_HORIZONTAL	= "BEANSTALK_PART_HORIZONTAL";
		public const string BEANSTALK_PART_CORNER_IN= "BEANSTALK_PART_CORNER_IN";
		public const string BEANSTALK_PART_CORNER_OUT= "BEANSTALK_PART_CORNER_OUT";
		
		public const string DIPLOMA_BACKGROUND 		= "DIPLOMA_BACKGROUND";
		
		public const string START_MESSAGE_PANEL 	= "START_MESSAGE_PANEL";
		public const string DRIFTING_MESSAGE_PANEL 	= "DRIFTING_MESSAGE_PANEL";
		public const string GUI_DRIFTING_MESSAGE    = "GUI_DRIFTING_MESSAGE";
		public const string DRIFTING_BUILDING_MESSAGE    = "DRIFTING_BUILDING_MESSAGE";
		/// <summary>
		/// A Contains test for this value also matches DRIFTING_MESSAGE_PANEL and
		/// GUI_DRIFTING_MESSAGE. It does not match DRIFTING_BUILDING_MESSAGE, where another word
		/// sits between the two parts.
		/// </summary>
		public const string DRIFTING_MESSAGE    = "DRIFTING_MESSAGE";
		public const string CHECKPOINT_MESSAGE_PANEL= "CHECKPOINT_MESSAGE_PANEL";
		public const string REWARD_MESSAGE_PANEL 	= "REWARD_MESSAGE_PANEL";
		public const string TEXT_BUBBLE_ENEMY    = "TEXT_BUBBLE_ENEMY";
	
		public const string RUIN_PART 				= "RUIN_PART";
		public const string RAINBOW_PART 			= "RAINBOW_PART";
		
		/// <summary>
		/// These three values start with an underscore and read as suffixes rather than whole
		/// names. Appended to another key they form a new string, for example COIN + _ICON gives
		/// "COIN_ICON".
		/// </summary>
		public const string _ANIMATION				= "_ANIMATION";
		public const string _ICON					= "_ICON";
		public const string _IN_GAME				= "_IN_GAME";
		public const string SHOP_SPACER				= "SHOP_SPACER";

		public const string FLOATING_POWER_UP_WITH_CLOUD = "FLOATING_POWER_UP_WITH_CLOUD";
		/// <summary>
		/// From here to CastBang the values switch to mixed case. An upper-cased lookup such as
		/// "BRICKIFREEZE" would not match "BrickIFreeze" under an ordinal comparison.
		/// </summary>
		public const string BrickIFreeze				= "BrickIFreeze";
		public const string BrickTFreeze				= "BrickTFreeze";
		public const string BrickSFreeze				= "BrickSFreeze";
		public const string BrickL1Freeze				= "BrickL1Freeze";
		public const string BrickL2Freeze				= "BrickL2Freeze";
		public const string BrickZ1Freeze				= "BrickZ1Freeze";
		public const string BrickZ2Freeze				= "BrickZ2Freeze";
		public const string ExtraWidthStar				= "ExtraWidthStar";
		public const string MagicToEnergy				= "MagicToEnergy";
		public const string BrickDropEffect				= "BrickDropEffect";
		public const string CastBang					= "CastBang";
		public const string DYING_LEFT_EFFECT			= "DYING_LEFT_EFFECT";
		public const string DYING_RIGHT_EFFECT			= "DYING_RIGHT_EFFECT";

		public const string DYING_BUBBLE_LEFT			= "DYING_BUBBLE_LEFT";
		public const string DYING_BUBBLE_RIGHT			= "DYING_BUBBLE_RIGHT";

		public const string DYING_ENERGY_FIRE			= "DYING_ENERGY_FIRE";
		public const string THINKING_BUBBLE             = "THINKING_BUBBLE";
		public const string SUBJECT_UI                  = "SUBJECT_UI";
		
		public const string GRADIENT_NUMBER_PANEL       = "GRADIENT_NUMBER_PANEL";
		public const string GRADIENT_WIDTH_PANEL        = "GRADIENT_WIDTH_PANEL";
		public const string WATER_FULL_ITEM             = "WATER_FULL_ITEM";

		public const string SPEED_LIMIT_LINE   = "SPEED_LIMIT_LINE";
		public const string DAILY_TASK_DIALOG = "DAILY_TASK_DIALOG";
		public const string RANKING_LIST_DIALOG   = "RANKING_LIST_DIALOG";
		public const string RANKING_ITEM   = "RANKING_ITEM";
		public const string END_GAME_DIALOG = "END_GAME_DIALOG";
		public const string NICKNAME_INPUT_DIALOG= "NICKNAME_INPUT_DIALOG";
		public const string PROTOCOL_AGREED_DIALOG= "PROTOCOL_AGREED_DIALOG";
		public const string GIFT_EXCHANGE_DIALOG = "GIFT_EXCHANGE_DIALOG";
		public const string TUTORIAL_HAND = "TUTORIAL_HAND";

		public const string ANDROID_GIFT_ERROR_CODE = "ANDROID_GIFT_ERROR_CODE";
		public const string PVP_GAME_HALL_DIALOG = "PVP_GAME_HALL_DIALOG";
		public const string TIME_LIMIT_EARN_COIN = "TIME_LIMIT_EARN_COIN";
	}
	
	/// <summary>
	/// Groups
	/// </summary>
	public class CameraGroups {
		public const string GAMEWORLD_CAMERAS_GROUP = "GAMEWORLD_CAMERAS_GROUP";
	}
	
	/// <summary>
	/// Suffices.
	/// </summary>
	public class RoofEffectNames {
		/// <summary>
		/// This is an underscore-led suffix like the ones in EffectNames. Appending it to a key,
		/// for example BIG_BEN + _ROOF, gives "BIG_BEN_ROOF".
		/// </summary>
		public const string _ROOF = "_ROOF";
	}
	
	/// <summary>
	/// Built-In etc. constants.
	/// </summary>
	public class AchievementIds {
		/// <summary>
		/// None of the mission goal ids below begins with "MISSION", so a prefix test on this value
		/// does not pick them up.
		/// </summary>
		public const string MISSION = "MISSION";
		
		#region mission goals
		public const string PLAY_TOTAL_GAMES_LEVEL01 			= "PLAY_TOTAL_GAMES_LEVEL01";
		public const string REACH_CHECKPOINT_LEVEL01 			= "REACH_CHECKPOINT_LEVEL01";
		public const string REACH_CHECKPOINT_LEVEL03 			= "REACH_CHECKPOINT_LEVEL03";
		public const string REACH_CHECKPOINT_LEVEL04 			= "REACH_CHECKPOINT_LEVEL04";
		public const string REACH_CHECKPOINT_LEVEL05 			= "REACH_CHECKPOINT_LEVEL05";
		public const string REACH_CHECKPOINT_NO_MANA_LEVEL01 	= "REACH_CHECKPOINT_NO_MANA_LEVEL01";
		/// <summary>
		/// The value shortens CHECKPOINT and LEVEL to CHKPNT and LVL. Searching stored data for the
		/// identifier's own text will not find this id.
		/// </summary>
		public const string REACH_CHECKPOINT_NO_ROTATE_NO_MANA_LEVEL01 	= "REACH_CHKPNT_NO_ROTATE_NO_MANA_LVL01";
		public const string REACH_CHECKPOINT_NO_DROP_LEVEL01 	= "REACH_CHECKPOINT_NO_DROP_LEVEL01";
		public const string REACH_CHECKPOINT_NO_DROP_LEVEL02 	= "REACH_CHECKPOINT_NO_DROP_LEVEL02";
		public const string REACH_CHECKPOINT_NO_DROP_LEVEL03 	= "REACH_CHECKPOINT_NO_DROP_LEVEL03";
		public const string REACH_CHECKPOINT_NO_DROP_LEVEL05 	= "REACH_CHECKPOINT_NO_DROP_LEVEL05";
		public const string BUILD_DISTANCE_TOTAL_LEVEL02      	= "BUILD_DISTANCE_TOTAL_LEVEL02";
		public const string BUILD_DISTANCE_TOTAL_LEVEL03      	= "BUILD_DISTANCE_TOTAL_LEVEL03";
		public const string SURVIVE_ENEMIES_LEVEL01 			= "SURVIVE_ENEMIES_LEVEL01";
		public const string SURVIVE_ENEMIES_LEVEL02 			= "SURVIVE_ENEMIES_LEVEL02";
		public const string SURVIVE_ENEMIES_LEVEL04 			= "SURVIVE_ENEMIES_LEVEL04";
		public const string SURVIVE_ENEMIES_LEVEL05 			= "SURVIVE_ENEMIES_LEVEL05";
		public const string EARN_COINS_TOTAL_LEVEL01 			= "EARN_COINS_TOTAL_LEVEL01";
		public const string EARN_COINS_TOTAL_LEVEL02 			= "EARN_COINS_TOTAL_LEVEL02";
		public const string EARN_COINS_IN_GAME_LEVEL01 			= "EARN_COINS_IN_GAME_LEVEL01";
		public const string EARN_COINS_IN_GAME_LEVEL02 			= "EARN_COINS_IN_GAME_LEVEL02";
		public const string EARN_COINS_IN_GAME_LEVEL04 			= "EARN_COINS_IN_GAME_LEVEL04";
		public const string EARN_COINS_IN_GAME_BEFORE_CHECKPOINT= "EARN_COINS_IN_GAME_BEFORE_CHECKPOINT";
		/// <summary>
		/// As above, LEVEL01 becomes "LVL01" in the value. Anything keyed by this achievement has
		/// to use the shorter string.
		/// </summary>
		public const string EARN_COINS_WITH_A_SINGLE_BRICK_LEVEL01 			= "EARN_COINS_WITH_A_SINGLE_BRICK_LVL01";
		public const string REACH_HEIGHT_LEVEL01 				= "REACH_HEIGHT_LEVEL01";
		public const string REACH_HEIGHT_LEVEL02 				= "REACH_HEIGHT_LEVEL02";
		public const string REACH_HEIGHT_LEVEL03 				= "REACH_HEIGHT_LEVEL03";
		public const string REACH_HEIGHT_LEVEL04 				= "REACH_HEIGHT_LEVEL04";
		public const string REACH_HEIGHT_LEVEL05 				= "REACH_HEIGHT_LEVEL05";
		public const string REACH_HEIGHT_LEVEL06 				= "REACH_HEIGHT_LEVEL06";
		public const string REACH_HEIGHT_LEVEL07 				= "REACH_HEIGHT_LEVEL07";
		public const string REACH_HEIGHT_LEVEL08 				= "REACH_HEIGHT_LEVEL08";
		public const string REACH_HEIGHT_LEVEL09 				= "REACH_HEIGHT_LEVEL09";
		public const string REACH_HEIGHT_NO_MAGIC_LEVEL01 		= "REACH_HEIGHT_NO_MAGIC_LEVEL01";
		public const string REACH_HEIGHT_NO_MAGIC_LEVEL03 		= "REACH_HEIGHT_NO_MAGIC_LEVEL03";
		public const string REACH_HEIGHT_NO_ROTATE_LEVEL01 		= "REACH_HEIGHT_NO_ROTATE_LEVEL01";
		public const string REACH_HEIGHT_NO_ROTATE_LEVEL02 		= "REACH_HEIGHT_NO_ROTATE_LEVEL02";
		public const string REACH_HEIGHT_NO_ROTATE_LEVEL03 		= "REACH_HEIGHT_NO_ROTATE_LEVEL03";
		public const string REACH_HEIGHT_NO_ROTATE_LEVEL04 		= "REACH_HEIGHT_NO_ROTATE_LEVEL04";
		/// <summary>
		/// From here through BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT_NO_MANA_LEVEL01, the values
		/// start with "BUILD_WITH_" and leave out TOWER. The LARGE and GOLDEN brick ids that follow
		/// keep "BUILD_TOWER_WITH_" in their values.
		/// </summary>
		public const string BUILD_TOWER_WITH_BRICKS_LEVEL01 	= "BUILD_WITH_BRICKS_LEVEL01";
		public const string BUILD_TOWER_WITH_BRICKS_LEVEL02 	= "BUILD_WITH_BRICKS_LEVEL02";
		public const string BUILD_TOWER_WITH_BRICKS_LEVEL04 	= "BUILD_WITH_BRICKS_LEVEL04";
		public const string BUILD_TOWER_WITH_BRICKS_LEVEL06 	= "BUILD_WITH_BRICKS_LEVEL06";
		public const string BUILD_TOWER_WITH_BRICKS_NO_MANA_LEVEL01 			    = "BUILD_WITH_BRICKS_NO_MANA_LEVEL01";
		/// <summary>
		/// These BEFORE_CHECKPOINT ids also shorten CHECKPOINT and LEVEL in their values, to
		/// "CHKPNT" and "LVL".
		/// </summary>
		public const string BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT_LEVEL01	= "BUILD_WITH_BRICK_BEFORE_CHKPNT_LVL01";
		public const string BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT_LEVEL03	= "BUILD_WITH_BRICK_BEFORE_CHKPNT_LVL03";
		public const string BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT_LEVEL04	= "BUILD_WITH_BRICK_BEFORE_CHKPNT_LVL04";
		public const string BUILD_TOWER_WITH_BRICK_BEFORE_CHECKPOINT_NO_MANA_LEVEL01 = "BUILD_WITH_BRICK_BEFORE_CHKPNT_NO_MANA_LVL01";
		public const string BUILD_TOWER_WITH_LARGE_BRICKS_LEVEL02	= "BUILD_TOWER_WITH_LARGE_BRICKS_LEVEL02";
		public const string BUILD_TOWER_WITH_GOLDEN_BRICKS_LEVEL01	= "BUILD_TOWER_WITH_GOLDEN_BRICKS_LEVEL01";
		public const string BUILD_TOWER_WITH_GOLDEN_BRICKS_LEVEL02	= "BUILD_TOWER_WITH_GOLDEN_BRICKS_LEVEL02";
		/// <summary>
		/// The value is spelled "HIT_OBSTCALE_ON_SINGLE_TOWER", which differs from the identifier
		/// by two swapped letters. Any lookup or stored progress has to use the value exactly as
		/// written.
		/// </summary>
		public const string HIT_OBSTACLE_ON_SINGLE_TOWER      	    = "HIT_OBSTCALE_ON_SINGLE_TOWER";
		public const string USE_SPELLS_IN_GAME_LEVEL02    			= "USE_SPELLS_IN_GAME_LEVEL02";
		public const string USE_MINI_BASES_IN_1_GAME_LEVEL01		= "USE_MINI_BASES_IN_1_GAME_LEVEL01";
		public const string USE_MINI_BASES_IN_1_GAME_LEVEL02		= "USE_MINI_BASES_IN_1_GAME_LEVEL02";
		public const string USE_5_PETRIFY_SPELLS_TOTAL				= "USE_5_PETRIFY_SPELLS_TOTAL";
		public const string USE_PETRIFY_SPELLS_IN_GAME				= "USE_PETRIFY_SPELLS_IN_GAME";
		public const string USE_SHAPE_SHIFTER_IN_1_GAME				= "USE_SHAPE_SHIFTER_IN_1_GAME";
		public const string CHANGE_ICE_BRICKS_INTO_GOLD_LEVEL01		= "CHANGE_ICE_BRICKS_INTO_GOLD_LEVEL01";
		public const string CHANGE_ICE_BRICKS_INTO_GOLD_LEVEL02		= "CHANGE_ICE_BRICKS_INTO_GOLD_LEVEL02";
		public const string USE_UPGRADED_SPELL_LEVEL01				= "USE_UPGRADED_SPELL_LEVEL01";
		public const string USE_UPGRADED_SPELL_LEVEL02				= "USE_UPGRADED_SPELL_LEVEL02";
		public const string EQUIP_A_HAT								= "EQUIP_A_HAT";
		public const string SHARE_A_TOWER							= "SHARE_A_TOWER";
		public const string ONE_BIRD_ONE_STONE						= "ONE_BIRD_ONE_STONE";
		
		#endregion
	}
	
	public class TipNames {
		public const string TIP         = "TIP";
	}

	public class StaffNames {
		
		// staffs
		public const string DEFAULT 		= "STAFF_DEFAULT";
		/// <summary>
		/// Some identifiers here lack the STAFF_ prefix, such as EYE_OF_THE_FROG and CANDY_CANE,
		/// but every staff value carries it.
		/// </summary>
		public const string STAFF_MAGICIAN  = "STAFF_MAGICIAN";
		public const string EYE_OF_THE_FROG = "STAFF_EYE_OF_THE_FROG";
		public const string STAFF_IVORY  	= "STAFF_IVORY";
		public const string STAFF_BEGGAR 	= "STAFF_BEGGAR";
		public const string STAFF_OF_THE_FLASH= "STAFF_OF_THE_FLASH";
		public const string CANDY_CANE 		= "STAFF_CANDY_CANE";
		public const string STAFF_LARGE 	= "STAFF_LARGE";
		public const string STAFF_TINY 		= "STAFF_TINY";
		public const string BLIND_MANS_STICK= "STAFF_BLIND_MANS_STICK";
		public const string STAFF_FEATHERED = "STAFF_FEATHERED";
		public const string STAFF_GOLDEN 	= "STAFF_GOLDEN";
		
		/// <summary>
		/// The group keys share the "STAFF_" prefix with the staff ids above, so
		/// StartsWith("STAFF_") alone matches both kinds. The "STAFF_GROUP_" prefix separates them,
		/// since no staff id here uses it.
		/// </summary>
		public const string GROUP_REGULAR = "STAFF_GROUP_REGULAR";
		public const string GROUP_SPECIAL = "STAFF_GROUP_SPECIAL";
	}
	
	public class OutfitIds {
		
		// outfits
		public const string DEFAULT 	= "OUTFIT_DEFAULT";
		/// <summary>
		/// Every outfit value starts with "OUTFIT_", including DEFAULT, which is "OUTFIT_DEFAULT".
		/// That keeps it distinct from StaffNames.DEFAULT, whose value is "STAFF_DEFAULT".
		/// </summary>
		public const string FEMALE	 	= "OUTFIT_FEMALE";
		public const string DUTCH 		= "OUTFIT_DUTCH";
		public const string PRO 		= "OUTFIT_PRO";
		public const string LEPRECHAUN 	= "OUTFIT_LEPRECHAUN";
		
		public const string LEGENDARY 	= "OUTFIT_LEGENDARY";
		public const string SMOKING 	= "OUTFIT_SMOKING";
		public const string SANTA 		= "OUTFIT_SANTA";
	}
	
	/// <summary>
	/// Game states.
	/// </summary>
	public class GameStates {
		public const string LOADING = "LOADING";
		public const string START = "START";
		public const string MAIN = "MAIN";
		public const string MENU = "MENU";
		public const string SUB_MENU = "SUB_MENU";
		/// <summary>
		/// This value has the same text as UiEventNames.PAUSE and differs from it only in case, so
		/// the two stay distinct under an ordinal comparison. MENU pairs with UiEventNames.MENU in
		/// the same way.
		/// </summary>
		public const string PAUSE = "PAUSE";
		public const string INTRO = "INTRO";
		public const string GAME = "GAME";
		public const string PLACE_ROOF = "PLACE_ROOF";
		public const string BASK = "BASK";
		public const string SCORE = "SCORE";
		
		/// <summary>
		/// StartsWith("MISSION_UPDATE") matches this key and the two DONE keys after it, and
		/// StartsWith("LEVEL_UP") matches both LEVEL_UP and LEVEL_UP_DONE. An exact comparison is
		/// needed to tell each step apart.
		/// </summary>
		public const string MISSION_UPDATE = "MISSION_UPDATE";
		public const string MISSION_UPDATE_DONE = "MISSION_UPDATE_DONE";
		public const string MISSION_UPDATE_DONE_NEXT = "MISSION_UPDATE_DONE_NEXT";
		public const string LEVEL_UP = "LEVEL_UP";
		public const string LEVEL_UP_DONE = "LEVEL_UP_DONE";
		/// <summary>
		/// AVAILABLE_VALUES below lists all 17 literal states declared up to here. It includes
		/// neither RUNNING nor INTRO_RUNNING.
		/// </summary>
		public const string TERMINATING = "TERMINATING";
		// PowerUpManager.cs:374,456 play in the state IntroStateController hands the round to, and in the
		// intro state (StringTable.StateStart(), BrickManager.cs:195) where tutorials run.
		public const string RUNNING = global::Constant._FIRST_ACTION_STATE;
		/// <summary>
		/// This value is not a compile-time constant. It is computed once, when GameStates is
		/// initialized, by calling StringTable.StateStart(), so unlike RUNNING it cannot be used as
		/// a switch case label or an attribute argument. If that call throws, reading INTRO_RUNNING
		/// or AVAILABLE_VALUES raises TypeInitializationException.
		/// </summary>
		public static readonly string INTRO_RUNNING = Strings.StringTable.StateStart();
		
		public static string[] AVAILABLE_VALUES = new string[] {
			LOADING, START, MAIN, MENU, 
			SUB_MENU, PAUSE, INTRO, GAME, 
			MISSION_UPDATE, MISSION_UPDATE_DONE, MISSION_UPDATE_DONE_NEXT, LEVEL_UP, LEVEL_UP_DONE, 
			PLACE_ROOF, BASK,
			SCORE, TERMINATING
		};
		
	}
	
	/// <summary>
	/// Unique ids for level data.
	/// </summary>
	public class LevelNames {
		
		/// <summary>
		/// Level ids are numbered from 0 to 6, and LEVEL_LOOP is the only one without a digit.
		/// </summary>
		public const string LEVEL_0 = "LEVEL_0";
		public const string LEVEL_1 = "LEVEL_1";
		public const string LEVEL_2 = "LEVEL_2";
		public const string LEVEL_3 = "LEVEL_3";
		public const string LEVEL_4 = "LEVEL_4";
		public const string LEVEL_5 = "LEVEL_5";
		public const string LEVEL_6 = "LEVEL_6";
		public const string LEVEL_LOOP = "LEVEL_LOOP";

	}
	
	/// <summary>
	/// Stat name suffixes.
	/// </summary>
	public class StatSuffixes {
		
		/// <summary>
		/// These suffixes use mixed case after the underscore, unlike most keys in this file.
		/// Appended to a stat name X, for example, _TOTAL gives "X_Total".
		/// </summary>
		public const string _MAX_IN_GAME 	= "_MaxInGame";
		public const string _MAX_OVERALL 	= "_MaxOverall";
		public const string _TOTAL 		 	= "_Total";
		
		/// <summary>
		/// EndsWith("MaxOverall") matches both this value and _MAX_OVERALL. EndsWith("_MaxOverall")
		/// matches only _MAX_OVERALL, because here the W sits before "MaxOverall" instead of the
		/// underscore.
		/// </summary>
		public const string _NEW_MAX_OVERALL= "_NewMaxOverall";
		public const string _COUNT			= "_Count";
		
		public const string _END 			= "_End";
		public const string _FIRST_TIME 	= "_FirstTime";
		public const string _STARTED_AT_GAME = "_StartedAtGame";
	}

	/// <summary>
	/// tutorial channel type  
	/// </summary>	
	public class TutorialKeys
	{
		// TChannel types
		public const string CONTROLS 		= "TUTORIAL_CONTROLS";
		/// <summary>
		/// Each channel key in this group, from CONTROLS to TIME_LIMIT, starts with "TUTORIAL_",
		/// except RETURNING_USER.
		/// </summary>
		public const string MANA 			= "TUTORIAL_MANA";
		public const string MISSIONS 		= "TUTORIAL_MISSIONS";
		public const string PETRIFY_MAGIC 	= "TUTORIAL_PETRIFY_MAGIC";
		public const string GOLDEN_MAGIC 	= "TUTORIAL_GOLDEN_MAGIC";
		public const string TOWER_PIECE_MAGIC ="TUTORIAL_TOWER_PIECE_MAGIC";
		public const string SHAPE_SHIFTER_MAGIC="TUTORIAL_SHAPE_SHIFTER_MAGIC";
		public const string ENDLESS 		= "TUTORIAL_ENDLESS";
		public const string GAME_COMPLETED	= "TUTORIAL_GAME_COMPLETED";
		/// <summary>
		/// This is the one channel key without the "TUTORIAL_" prefix, so a prefix test on that
		/// word will not find it.
		/// </summary>
		public const string RETURNING_USER 	= "RETURNING_USER";
		public const string TIME_LIMIT 	    = "TUTORIAL_TIME_LIMIT";

		/// <summary>
		/// This key carries the "TUTORIAL_" prefix, yet it is declared apart from the channel types
		/// above. A prefix test alone cannot separate it from them.
		/// </summary>
		public const string TUTORIAL_EXPLANATION_PANEL 	    = "TUTORIAL_EXPLANATION_PANEL";
		
		// Field type
		public const string TEXT 			= "_TEXT";    // i.e. CONTROLS_TEXT = "CONTROLS_TEXT";
		public const string INSTRUCTIONS	= "_INSTRUCTIONS";    // i.e. INSTRUCTIONS_TEXT = "INSTRUCTIONS_TEXT";
	}
}

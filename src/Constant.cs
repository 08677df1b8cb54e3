public static class Constant
{
	public const string _ADS_SCENE = "_ADS_SCENE";
	public const string _AUDIO_BASK_MUSIC = "_AUDIO_BASK_MUSIC";
	public const string _BASK_STATE = "_BASK_STATE";
	public const string _BASK_UI_PREFAB = "_BASK_UI_PREFAB";
	public const string _BEST_PARENT = "_BEST_PARENT";
	public const string _BEST_VALUE = "_BEST_VALUE";
	public const string _CAMERA_FLASH_PREFAB = "_CAMERA_FLASH_PREFAB";
	// BaskStateController invokes and cancels its _CharacterWave by this name.
	public const string _CHARACTER_WAVE1 = "_CharacterWave";
	public const string _COLON = "_COLON";
	public const string _COUNT = "_COUNT";
	public const string _ENDLESS_COUNT = "_ENDLESS_COUNT";
	public const string _EPIC_GOLD_ANIM = "_EPIC_GOLD_ANIM";
	public const string _EPIC_SCORE = "_EPIC_SCORE";
	public const string _EPIC_SCORE_NEW_LABEL = "_EPIC_SCORE_NEW_LABEL";
	public const string _EPIC_SLIDER_UI = "_EPIC_SLIDER_UI";
	// IntroStateController.cs:70,79 hands the round over to this state; BrickManager.cs:195, TowerLevelManager.cs:144 and SpecialTowerObstacleBird.cs:119 play on only in GAME_PLAY.
	public const string _FIRST_ACTION_STATE = StateManager.GAME_PLAY;
	public const string _GAME_CANVAS = "_GAME_CANVAS";
	public const string _HEALTH = "_HEALTH";
	public const string _HEIGHT_UNIT = "_HEIGHT_UNIT";
	public const string _ID = "_ID";
	public const string _IMAGE_COIN = "_IMAGE_COIN";
	public const string _IMAGE_COIN_APPEND = "_IMAGE_COIN_APPEND";
	public const string _MAIN_STATE = "_MAIN_STATE";
	public const string _MISSION_STATE = "_MISSION_STATE";
	public const string _MULTIPLE_SYMBOL = "_MULTIPLE_SYMBOL";
	public const string _NEW_SCORE_BREAK = "_NEW_SCORE_BREAK";
	public const string _NEW_SCORE_STAR_PARTICLE = "_NEW_SCORE_STAR_PARTICLE";
	public const string _ON_COMPLETE_METAL_ANIM = "_OnCompleteMetalAnim"; // BaskStateController.cs:299 tweens to its _OnCompleteMetalAnim by this name
	public const string _ON_SCORE_TWEEN_COMPLETE = "_ScoreTweenCompleteCallBack"; // BaskStateController.cs:270 tweens to its _ScoreTweenCompleteCallBack by this name
	public const string _ON_SCORE_TWEEN_START = "_ScoreTweenStartCallBack"; // BaskStateController.cs:268 tweens to its _ScoreTweenStartCallBack by this name
	public const string _ON_SCORE_TWEEN_UPDATE = "_ScoreTweenUpdateCallBack"; // BaskStateController.cs:266 tweens to its _ScoreTweenUpdateCallBack by this name
	// BaskStateController invokes its _OpenSharePopup by this name.
	public const string _OPEN_SHARE_POPUP = "_OpenSharePopup";
	public const string _OTHER_PVP_UI = "_OTHER_PVP_UI";
	public const string _OTHER_PVP_UI_HEIGHT_APPEND = "_OTHER_PVP_UI_HEIGHT_APPEND";
	public const string _OTHER_PVP_UI_NAME_APPEND = "_OTHER_PVP_UI_NAME_APPEND";
	public const string _OTHER_PVP_UI_NAME_ICON_APPEND = "_OTHER_PVP_UI_NAME_ICON_APPEND";
	public const string _OTHER_PVP_UI_NAME_RANKING_APPEND = "_OTHER_PVP_UI_NAME_RANKING_APPEND";
	public const string _OTHER_PVP_UI_RANK = "_OTHER_PVP_UI_RANK";
	public const string _PARENT_ANCHOR = "_PARENT_ANCHOR";
	public const string _PLAY = "_PLAY";
	public const string _POINTS = "_POINTS";
	public const string _POPUP_BASK_GET_POINTS = "_POPUP_BASK_GET_POINTS";
	public const string _POPUP_SHARE = "_POPUP_SHARE";
	public const string _PVP_PARENT = "_PVP_PARENT";
	public const string _PVP_RATEMESSAGE1 = "_PVP_RATEMESSAGE1";
	public const string _PVP_RATEMESSAGE2 = "_PVP_RATEMESSAGE2";
	public const string _PVP_RESULT_LABEL = "_PVP_RESULT_LABEL";
	public const string _PVP_UI_FLOAT_FORMART = "_PVP_UI_FLOAT_FORMART";
	public const string _RANDOM_PVP_REWARD_LABEL = "_RANDOM_PVP_REWARD_LABEL";
	public const string _RANK = "_RANK";
	public const string _RATE_UI_PREFAB = "_RATE_UI_PREFAB";
	public const string _REWARD_MESSAGE1 = "_REWARD_MESSAGE1";
	public const string _REWARD_STAGE_STATE = "_REWARD_STAGE_STATE";
	public const string _REWARD_VALUE = "_REWARD_VALUE";
	public const string _SCORE = CCC.VN_TotalScore; // BaskStateController.cs:262 shows the round's score, which UpdateMaxScore (:278, ScoreManager.cs:89) then reads as VN_TotalScore
	public const string _SCORE_FRAME_PARENT = "_SCORE_FRAME_PARENT";
	public const string _SCORE_OUTLINE_LOOP_PARTICLE = "_SCORE_OUTLINE_LOOP_PARTICLE";
	public const string _SCORE_VALUE = "_SCORE_VALUE";
	public const string _SHOW_NEW_SCORE = "_ShowNewScore"; // BaskStateController.cs:279 invokes its _ShowNewScore by this name
	public const string _START_SEQUENCE = "_StartEndSequence"; // BaskStateController.cs:237 invokes its _StartEndSequence by this name
	public const string _TIME_LIMIT_VALUE = "_TIME_LIMIT_VALUE";
	public const string _TOPMESSAGE_LABEL = "_TOPMESSAGE_LABEL";
	public const string _TOTAL_COUNT = "_TOTAL_COUNT";
	public const string _TOTAL_GRIEFS = "_TOTAL_GRIEFS";
	public const string _TOTAL_HEIGHT = CCC.VN_TowerHeight; // BaskStateController.cs:52 shows the tower height BrickManager.cs:310 writes
	public const string _TUTORIAL_INFINITE_PLAYED = "_TUTORIAL_INFINITE_PLAYED";
	public const string _VOID_INDEX_ID = "_VOID_INDEX_ID";
	public const string ADS_REMOVED_VAR_NAME = "ADS_REMOVED_VAR_NAME";
	public const string LANGUAGE_PATH = "LANGUAGE_PATH";
	public const string LANGUAGE_UPDATES_VAR_NAME = "LANGUAGE_UPDATES_VAR_NAME";
	// LanguageManager.OutputXML writes <translation><id>..</id><translated>..</translated></translation>; the loader reads that layout.
	public const string LANGUAGE_XML_CONTAINER_NODE_PATH = "//translation";
	public const string LANGUAGE_XML_ID_NODE = "id";
	public const string LANGUAGE_XML_TRANSLATION_NODE = "translated";
	public const string PURCHASED_VAR_PREFIX = "PURCHASED_VAR_PREFIX";
	// LanguageManager sets the language under this name; UIFontChanger listens under LanguageManager.SELECTED_LANGUAGE_VAR_NAME.
	public const string SELECTED_LANGUAGE_VAR_NAME = LanguageManager.SELECTED_LANGUAGE_VAR_NAME;
	public const string TAG_NEWLINE_OLD = "TAG_NEWLINE_OLD";
	public const string TAG_NEWLINE_REGEX = "TAG_NEWLINE_REGEX";
}

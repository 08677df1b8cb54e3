/// <summary>
/// String keys, all but one equal to their own constant names. STATE_IN_GAME instead takes the
/// value of Constant._FIRST_ACTION_STATE, so a state check against it matches whatever state name
/// that constant holds rather than its own name.
/// </summary>
public static class AppKeyConstant
{
	public const string CLOSE_BTN_CHILD = "CLOSE_BTN_CHILD";
	public const string DIALOG_CLOSE = "DIALOG_CLOSE";
	public const string EQUIPMENT_DIAMOND = "EQUIPMENT_DIAMOND";
	public const string IS_MODIFY_NICKNAME = "IS_MODIFY_NICKNAME";
	public const string OBJECT_TIPS_ROOT = "OBJECT_TIPS_ROOT";
	public const string PAUSE_TITLE_CHILD = "PAUSE_TITLE_CHILD";
	public const string PREFAB_GRADIENT_NUMBER = "PREFAB_GRADIENT_NUMBER";
	public const string PROTOCOL_BACKGROUND_VISIBLE_KEY = "PROTOCOL_BACKGROUND_VISIBLE_KEY";
	public const string STATE_DOWNLOAD_DATA = "STATE_DOWNLOAD_DATA";
	public const string STATE_IN_GAME = Constant._FIRST_ACTION_STATE; // EndGameDialog.cs:132 continues the round "in the game state"; the round plays in GameStateController's state (IntroStateController.cs:79)
	public const string STR_MORE = "STR_MORE";
	public const string TIP_EXCHANGE_AFTER_0 = "TIP_EXCHANGE_AFTER_0";
	public const string TIP_EXCHANGE_AFTER_1 = "TIP_EXCHANGE_AFTER_1";
	public const string TIP_INPUT_MSG_0 = "TIP_INPUT_MSG_0";
	public const string TIP_INPUT_MSG_1 = "TIP_INPUT_MSG_1";
	public const string TIPS_BUY_TEXT = "TIPS_BUY_TEXT";
	public const string VAR_KEY_USER_DIAMOND = "VAR_KEY_USER_DIAMOND";
	public const string VAR_KEY_USER_HASDIAMOND = "VAR_KEY_USER_HASDIAMOND";
	public const string YUANBAO_USE_CONTINUD = "YUANBAO_USE_CONTINUD";
}

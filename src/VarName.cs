public static class VarName
{
	public const string GOLD = "gold"; // the items charge gold (Props.cs, BrickDashProps.cs:20) that bricks and the reward stage pay into "gold" (BrickStateController.cs:46, Brick.cs:349)
	public const string ITEM_BRICK_DASH = "ITEM_BRICK_DASH";
	public const string ITEM_MORE_LIFE = "ITEM_MORE_LIFE";
	public const string ITEM_POTION_ENERGY = "ITEM_POTION_ENERGY";
	public const string ITEM_YUANBAO_PURCHASED = AppKeyConstant.VAR_KEY_USER_HASDIAMOND; // MoreLifeProps.cs:15, ScoreProps.cs:15 charge the yuanbao that EndGameDialog.cs:14,51,136 spends and logs as diamonds
	public const string MISSION1 = Constants.kMissionOneVarName; // Pause.cs:47 reads the slot WorldItemList.cs:236 reads as world.id + Constants.kMissionOneVarName
	public const string MISSION2 = Constants.kMissionTwoVarName; // Pause.cs:52 reads the slot WorldItemList.cs:242 reads as world.id + Constants.kMissionTwoVarName
	public const string MISSION3 = Constants.kMissionThreeVarName; // Pause.cs:57 reads the slot WorldItemList.cs:248 reads as world.id + Constants.kMissionThreeVarName
	public const string PROPS_DASH = "PROPS_DASH";
	public const string PROPS_DASH_TIME = "PROPS_DASH_TIME";
	public const string PROPS_ENERGY = "PROPS_ENERGY";
	public const string PROPS_MOON = "PROPS_MOON";
	public const string PROPS_MORE_LIFE = "PROPS_MORE_LIFE";
	public const string PROPS_SCORE = "PROPS_SCORE";
	public const string SCORE_AVAIL = "SCORE_AVAIL";
	public const string SNOW_EFFECT = "SNOW_EFFECT";
	public const string TIME = "TIME";
}

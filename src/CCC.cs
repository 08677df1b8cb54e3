public static class CCC
{
	public const string AnimationLevelUpStarPoof = "AnimationLevelUpStarPoof";
	public const string CB_OnSunRayTweenFadeOutComplete = "CB_OnSunRayTweenFadeOutComplete";
	public const string CB_ScoreAimeFinished = "CB_ScoreAimeFinished";
	public const string CB_UpdateSunRayTweenAlpha = "CB_UpdateSunRayTweenAlpha";
	public const string LABEL_EXPAND_SITE_HEIGHT = "LABEL_EXPAND_SITE_HEIGHT";
	public const string P_EaseType = "P_EaseType";
	public const string P_From = "P_From";
	public const string P_IgnoreTimeScale = "P_IgnoreTimeScale";
	public const string P_OnComplete = "P_OnComplete";
	public const string P_OnCompleteTarget = "P_OnCompleteTarget";
	public const string P_OnUpdate = "P_OnUpdate";
	public const string P_OnUpdateTarget = "P_OnUpdateTarget";
	public const string P_Position = "P_Position";
	public const string P_Time = "P_Time";
	public const string P_To = "P_To";
	public const string P_X = "P_X";
	public const string P_Y = "P_Y";
	public const string PF_ExpandWidthStars = "PF_ExpandWidthStars";
	public const string PF_GradientNumberPanel = "PF_GradientNumberPanel";
	public const string PF_SunRay = "PF_SunRay";
	public const string PH_COYOTE_SCORE_MANAGER_POINT_LOG = "PH_COYOTE_SCORE_MANAGER_POINT_LOG";
	public const string SCENE_BONUS_LABEL = "SCENE_BONUS_LABEL";
	public const string SCENE_NULL_SCORE_PANEL = "SCENE_NULL_SCORE_PANEL";
	public const string ST_INGAME = "ST_INGAME";
	public const string ST_INTHEVOID = "ST_INTHEVOID";
	public const string ST_OXYGEN = "GoldenBrickState"; // ScoreManager.cs:214 reads the golden levels 0-3 under it; Brick.ChangeState finds GoldenBrickStateController by state + "Controller", as StabilizeBrickStateController.cs:78 names "StabilizeBrickState"
	public const string VN_BonusMultiplier = "VN_BonusMultiplier";
	public const string VN_BuildingCount = "VN_BuildingCount";
	public const string VN_ComboCount = "VN_ComboCount";
	public const string VN_LastLevel = "VN_LastLevel";
	public const string VN_MaxCombineCount = "VN_MaxCombineCount";
	public const string VN_NewRecord = "VN_NewRecord";
	public const string VN_TotalScore = "VN_TotalScore";
	public const string VN_WorldHeight = "VN_WorldHeight";
	public const string VN_WorldWidth = "VN_WorldWidth";
}

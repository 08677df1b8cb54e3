public static class CCC
{
	public const string AnimationLevelUpStarPoof = "AnimationLevelUpStarPoof";
	public const string CB_OnSunRayTweenFadeOutComplete = "_CompleteFadeOut"; // SunRays.cs:114 tweens to its _CompleteFadeOut by this name
	public const string CB_ScoreAnimeFinished = "_ScoreAnimeFinished"; // ScoreManager.cs:417 tweens to its _ScoreAnimeFinished by this name
	public const string CB_UpdateSunRayTweenAlpha = "_UpdateAlphaTween"; // SunRays.cs:100,112 tween to its _UpdateAlphaTween by this name
	public const string LABEL_EXPAND_SITE_HEIGHT = "LABEL_EXPAND_SITE_HEIGHT";
	// iTween's own hashtable keys: ScoreManager, Stars and SunRays hand them to iTween.
	public const string P_EaseType = "easetype";
	public const string P_From = "from";
	public const string P_IgnoreTimeScale = "ignoretimescale";
	public const string P_OnComplete = "oncomplete";
	public const string P_OnCompleteTarget = "oncompletetarget";
	public const string P_OnUpdate = "onupdate";
	public const string P_OnUpdateTarget = "onupdatetarget";
	public const string P_Position = "position";
	public const string P_Time = "time";
	public const string P_To = "to";
	public const string P_X = "x";
	public const string P_Y = "y";
	public const string PF_ExpandWidthStars = "PF_ExpandWidthStars";
	public const string PF_GradientNumberPanel = "PF_GradientNumberPanel";
	public const string PF_SunRay = "PF_SunRay";
	public const string PH_COYOTE_SCORE_MANAGER_POINT_LOG = "PH_COYOTE_SCORE_MANAGER_POINT_LOG";
	public const string SCENE_BONUS_LABEL = "SCENE_BONUS_LABEL";
	public const string SCENE_NULL_SCORE_PANEL = "SCENE_NULL_SCORE_PANEL";
	public const string ST_INGAME = "ST_INGAME";
	public const string ST_INTHEVOID = "ST_INTHEVOID";
	public const string GOLDEN_BRICK_STATE = "GoldenBrickState"; // ScoreManager.cs:214 reads the golden levels 0-3 under it; Brick.ChangeState finds GoldenBrickStateController by state + "Controller", as StabilizeBrickStateController.cs:78 names "StabilizeBrickState"
	public const string VN_BonusMultiplier = "VN_BonusMultiplier";
	public const string VN_BuildingCount = "VN_BuildingCount";
	public const string VN_ComboCount = "VN_ComboCount";
	public const string VN_BestScore = "VN_LastLevel";
	public const string VN_MaxComboCount = "VN_MaxCombineCount";
	public const string VN_NewRecord = "VN_NewRecord";
	public const string VN_TotalScore = "VN_TotalScore";
	public const string VN_TowerHeight = "VN_WorldHeight";
}

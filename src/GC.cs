public static class GC
{
	public const string AchEight = "AchEight";
	public const string AchFiftyBrickCombo = "AchFiftyBrickCombo";
	public const string AchHighScore = "AchHighScore";
	public const string AchPerfectGeometrist = "AchPerfectGeometrist";
	public const string AchScore = "AchScore";
	public const string AchSuperCombo = "AchSuperCombo";
	public const string AchTenBrickCombo = "AchTenBrickCombo";
	public const string cameraTop = "cameraTop";
	public const string ComboBreakAchieved = "ComboBreakAchieved";
	public const string FiftyBrickComboAchieved = "FiftyBrickComboAchieved";
	public const string FortyBrickComboAchieved = "FortyBrickComboAchieved";
	public const string HighestScore = CCC.VN_LastLevel; // the score achievements (RegisterAchievementsCommand.cs:42,76) read the best score ScoreManager.cs:89-92 keeps
	public const string NoBrickBrokenAfterComboAchieved = "NoBrickBrokenAfterComboAchieved";
	public const string SGh10gC = "SGh10gC";
	public const string SGh20gC = "SGh20gC";
	public const string SGh30gC = "SGh30gC";
	public const string SGh40gC = "SGh40gC";
	public const string SGh50gC = "SGh50gC";
	public const string Sh10gC = "Sh10gC";
	public const string Sh20gC = "Sh20gC";
	public const string Sh30gC = "Sh30gC";
	public const string Sh40gC = "Sh40gC";
	public const string Sh50gC = "Sh50gC";
	public const string SuperCombosFifty = "SuperCombosFifty";
	public const string SuperCombosForty = "SuperCombosForty";
	public const string SuperCombosThirty = "SuperCombosThirty";
	public const string SuperCombosTwenty = "SuperCombosTwenty";
	public const string TenBrickComboAchieved = "TenBrickComboAchieved";
	public const string ThirtyBrickComboAchieved = "ThirtyBrickComboAchieved";
	public const string towerHeight = CCC.VN_WorldHeight; // the camera (ZoomCamera.cs:105,169,174, ParallaxBuildingCamera.cs:16) follows the tower height BrickManager.cs:310 writes
	public const string TwentyBrickComboAchieved = "TwentyBrickComboAchieved";
	// RegisterAchievementsCommand.cs:13 reports it when achievements are off, as LeaderboardInitCommand.cs:17 reports fo
	public const string bypassCommand = global::Commands.CommandCompleteStatus.FAIL;
	// RegisterAchievementsCommand.cs:35 reports it where LeaderboardInitCommand.cs:37 reports success
	public const string collectData = global::Commands.CommandCompleteStatus.SUCCESS;
}

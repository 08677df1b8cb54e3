/// <summary>
/// String keys for achievements, combo milestones and camera and tower values, kept as constants so
/// every user spells each key the same way. Most are their own name as text; HighestScore and
/// towerHeight take their value from CCC, so they and CCC's names always point to one key.
/// </summary>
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
	public const string HighestScore = CCC.VN_BestScore; // the score achievements (RegisterAchievementsCommand.cs:42,76) read the best score ScoreManager.cs:89-92 keeps
	public const string NoBrickBrokenAfterComboAchieved = "NoBrickBrokenAfterComboAchieved";
	/// <summary>
	/// Unlike the rest, the twice and once combo keys use short strings that differ from their
	/// constant names; lookups match the string, not the constant's name, so editing one here
	/// changes which key is read.
	/// </summary>
	public const string TenBrickComboTwice = "SGh10gC";
	public const string TwentyBrickComboTwice = "SGh20gC";
	public const string ThirtyBrickComboTwice = "SGh30gC";
	public const string FortyBrickComboTwice = "SGh40gC";
	public const string FiftyBrickComboTwice = "SGh50gC";
	public const string TenBrickComboOnce = "Sh10gC";
	public const string TwentyBrickComboOnce = "Sh20gC";
	public const string ThirtyBrickComboOnce = "Sh30gC";
	public const string FortyBrickComboOnce = "Sh40gC";
	public const string FiftyBrickComboOnce = "Sh50gC";
	public const string SuperCombosFifty = "SuperCombosFifty";
	public const string SuperCombosForty = "SuperCombosForty";
	public const string SuperCombosThirty = "SuperCombosThirty";
	public const string SuperCombosTwenty = "SuperCombosTwenty";
	public const string TenBrickComboAchieved = "TenBrickComboAchieved";
	public const string ThirtyBrickComboAchieved = "ThirtyBrickComboAchieved";
	public const string towerHeight = CCC.VN_TowerHeight; // the camera (ZoomCamera.cs:105,169,174, ParallaxBuildingCamera.cs:16) follows the tower height BrickManager.cs:310 writes
	public const string TwentyBrickComboAchieved = "TwentyBrickComboAchieved";
}

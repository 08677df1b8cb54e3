public static class VarConfig
{
	public const string ACTUAL_DISTANCE = CCC.VN_TowerHeight; // read as the tower height (SpecialTowerBrickLimit.cs:124, SpecialTowerObstacleBird.cs:60,121) that BrickManager.cs:310 writes
	public static readonly string Money = PREF.COINS; // PvpGameHallDialog.cs:198-204,436-444 weigh and take the match fee its money_label shows (:478,490); the gift's money (GIFT_KEY_MONEY) is the coins too (HttpAndroidGiftRoutine.cs:135)
	public const string Vjiesuocishu = "Vjiesuocishu";
	public const string Vpvptime = "Vpvptime";
}

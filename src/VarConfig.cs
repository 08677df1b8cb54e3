public static class VarConfig
{
	public const string ACTUAL_DISTANCE = CCC.VN_WorldHeight; // read as the tower height (SpecialTowerBrickLimit.cs:124, SpecialTowerObstacleBird.cs:60,121) that BrickManager.cs:310 writes
	public const string Money = "Money";
	public const string Vjiesuocishu = "Vjiesuocishu";
	public const string Vpvptime = "Vpvptime";
}

public static class VarNames
{
	public const string AUTO_CHECKPOINT = "AUTO_CHECKPOINT";
	public const string CHECKPOINTS_REACHED = "CHECKPOINTS_REACHED";
	public const string PROGRESS = CCC.VN_TowerHeight; // the tower height BrickManager.cs:310 writes: TowerLevelManager.cs:151,185 compares it with the cumulative level heights (TowerLevelInfo.cs:80-84) and keeps it as the height reached
	public const string TOWER_LEVEL = "TOWER_LEVEL";
}

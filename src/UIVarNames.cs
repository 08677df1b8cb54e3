public static class UIVarNames
{
	public const string PROGRESS = CCC.VN_TowerHeight; // the tower height BrickManager.cs:310 writes: TowerLevelManager.cs:151,185 compares it with the cumulative level heights (TowerLevelInfo.cs:80-84) and keeps it as the height reached
	public const string PROGRESS_NEEDED = "PROGRESS_NEEDED";
}

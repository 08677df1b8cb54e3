public static class VarId
{
	public const string BRICK_LIMIT_OUTSTANDING_FORGOTTEN = "BRICK_LIMIT_OUTSTANDING_FORGOTTEN";
	public const string CAMERA_SPEED = "CAMERA_SPEED";
	public const string DOUBLE_COINS_CHECKPOINT = "DOUBLE_COINS_CHECKPOINT";
	public const string GET_EXTRA_LIFE_IN_BRICK_LIMIT = "GET_EXTRA_LIFE_IN_BRICK_LIMIT";
	public const string MAX_BRICK_OUTSTANDING = "MAX_BRICK_OUTSTANDING";
	public const string SUN_RAYS_ENABLED = "SUN_RAYS_ENABLED";
	public static string GetCoinGot()
	{
		return "GetCoinGot";
	}
	public static string GetCurrentTowerLevelIndex()
	{
		// Checkpoint.cs:355,410,424,438,453 read the tower level that TowerLevelManager.cs:73,179 writes
		return VarNames.TOWER_LEVEL;
	}
	public static string GetStartingY()
	{
		// Checkpoint.cs:104,165,293,375 move the checkpoint to the next level's height, which TowerLevelManager.cs:105,125,129 writes
		return UIVarNames.PROGRESS_NEEDED;
	}
}

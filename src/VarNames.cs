public static class VarNames
{
	public const string AUTO_CHECKPOINT = "AUTO_CHECKPOINT";
	public const string CHECKPOINTS_REACHED = "CHECKPOINTS_REACHED";
	public const string PROGRESS = "PROGRESS";
	public const string TOWER_LEVEL = "TOWER_LEVEL";
}

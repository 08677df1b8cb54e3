public static class AnimationKey
{
	public const string DELAY = "DELAY";
	public const string EASE_TYPE = "EASE_TYPE";
	public const string FROM = "FROM";
	public const string ISLOCAL = "ISLOCAL";
	public const string LINEAR = "LINEAR";
	public const string ON_COMPLETE = "ON_COMPLETE";
	public const string ON_COMPLETE_TARGET = "ON_COMPLETE_TARGET";
	public const string ON_START = "ON_START";
	public const string ON_START_TARGET = "ON_START_TARGET";
	public const string ON_UPDATE = "ON_UPDATE";
	public const string ON_UPDATE_PARAMS = "ON_UPDATE_PARAMS";
	public const string ON_UPDATE_TARGET = "ON_UPDATE_TARGET";
	public const string POSITION = "POSITION";
	public const string SCALE = "SCALE";
	public const string TIME = "TIME";
	public const string TO = "TO";
}

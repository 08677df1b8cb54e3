/// <summary>
/// iTween's own hashtable keys and the linear ease's name (Checkpoint, CheckpointCoinGenerator and
/// CheckpointHeartAnimator hand them to iTween.MoveTo, ScaleTo and ValueTo).
/// </summary>
public static class AnimationKey
{
	public const string DELAY = "delay";
	public const string EASE_TYPE = "easetype";
	public const string FROM = "from";
	public const string ISLOCAL = "islocal";
	public const string LINEAR = "linear";
	public const string ON_COMPLETE = "oncomplete";
	public const string ON_COMPLETE_TARGET = "oncompletetarget";
	public const string ON_START = "onstart";
	public const string ON_START_TARGET = "onstarttarget";
	public const string ON_UPDATE = "onupdate";
	public const string ON_UPDATE_PARAMS = "onupdateparams";
	public const string ON_UPDATE_TARGET = "onupdatetarget";
	public const string POSITION = "position";
	public const string SCALE = "scale";
	public const string TIME = "time";
	public const string TO = "to";
}

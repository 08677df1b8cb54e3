/// <summary>
/// iTween's own hashtable keys (ManaMeterController hands them to iTween.ScaleTo, BoostButtonsPanel
/// and ConsumablesPanel to iTween.MoveTo).
/// </summary>
public static class ANIMATION
{
	public const string DELAY = "delay";
	public const string IS_LOCAL = "islocal";
	public const string SCALE_TO = "scale";
	public const string TIME = "time";
}

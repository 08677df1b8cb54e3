/// <summary>
/// iTween's own hashtable keys (TutorialWizardMoveStep hands them to iTween.MoveTo).
/// </summary>
public static class Globals
{
	public const string EASE_TYPE = "easetype";
	public const string ON_COMPLETE = "oncomplete";
	public const string ON_COMPLETE_PARAMS = "oncompleteparams";
	public const string ON_COMPLETE_TARGET = "oncompletetarget";
	public const string TIME = "time";
	public const string X = "x";
}

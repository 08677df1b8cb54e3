/// <summary>
/// String keys held as constants. Each value spells its own identifier exactly, case included, so
/// KEY_LEVEL is "KEY_LEVEL" and kWorldTutorial is "kWorldTutorial". Using the constant in place of
/// a bare literal turns a typo into a compile error instead of a key that silently matches nothing.
/// </summary>
public static class StringConstants
{
	public const string amount = "amount";
	public const string animateInCompleted = "animateInCompleted";
	public const string animateInDelayed = "animateInDelayed";
	public const string animateOutCompleted = "animateOutCompleted";
	public const string animateOutDelayed = "animateOutDelayed";
	public const string attempts_count_objectname = "attempts_count_objectname";
	public const string basestar_objectname = "basestar_objectname";
	public const string bonus_objectname = "bonus_objectname";
	public const string bonus_prefix = "bonus_prefix";
	public const string challenge_prefix = "challenge_prefix";
	/// <summary>
	/// Same text as the "easetype" key that StateChangeMovement.Move puts in its iTween.Hash.
	/// </summary>
	public const string easetype = "easetype";
	public const string flash_prefabname = "flash_prefabname";
	public const string KEY_LEVEL = "KEY_LEVEL";
	public const string KEY_WIZARD = "KEY_WIZARD";
	public const string kWorldTutorial = "kWorldTutorial";
	public const string linear = "linear";
	public const string neverloop = "neverloop";
	public const string next_level = "next_level";
	public const string nextlevel_drawer_lastmessage = "nextlevel_drawer_lastmessage";
	/// <summary>
	/// oncomplete, oncompletetarget and onCompleteSender differ in case, and C# string comparison
	/// is case-sensitive by default, so they act as three separate keys.
	/// </summary>
	public const string oncomplete = "oncomplete";
	public const string onCompleteSender = "onCompleteSender";
	public const string oncompletetarget = "oncompletetarget";
	public const string oneUpdatePosition = "oneUpdatePosition";
	public const string rotateOnStarComplete = "rotateOnStarComplete";
	public const string rotation = "rotation";
	public const string scale = "scale";
	public const string scaleDownComplete = "scaleDownComplete";
	public const string seal_objectname = "seal_objectname";
	public const string stars_container_objectname = "stars_container_objectname";
	public const string targetburst_prefabname = "targetburst_prefabname";
	/// <summary>
	/// Same text as the "time" key StateChangeMovement.Move passes to iTween, where it is paired
	/// with the tween's duration.
	/// </summary>
	public const string time = "time";
	public const string ui_layer = "ui_layer";
	public const string wizard_container_objectname = "wizard_container_objectname";
	public const string world_title_objectname = "world_title_objectname";
	public const string x = "x";
}

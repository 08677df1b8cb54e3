/// <summary>
/// Resource name keys whose string values repeat their constant names exactly.
/// </summary>
public static class ResourceConfig
{
	/// <summary>
	/// The naming styles here (k prefix, prefab_ prefix, plain) differ, but a lookup only ever
	/// matches the string value.
	/// </summary>
	public const string CheckpointAnimatorPath = "CheckpointAnimatorPath";
	public const string kHeroBirdInfoPanelPath = "kHeroBirdInfoPanelPath";
	public const string kHeroBirdPath = "kHeroBirdPath";
	public const string kHeroBirdWarningEffectPath = "kHeroBirdWarningEffectPath";
	public const string kHeroBirdWarningPath = "kHeroBirdWarningPath";
	public const string kNWarpsPath = "kNWarpsPath";
	public const string kUICenterPath = "kUICenterPath";
	public const string prefab_ForgeHeart = "prefab_ForgeHeart";
	public const string prefab_NE_Lightning = "prefab_NE_Lightning";
	public const string prefab_NEBoom = "prefab_NEBoom";
	public const string prefab_SpecialTowerSpeakPanel = "prefab_SpecialTowerSpeakPanel";
	public const string prefab_StageBrickCounter = "prefab_StageBrickCounter";
}

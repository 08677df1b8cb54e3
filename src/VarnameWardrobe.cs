public static class Varname
{
	public const string currHatVar = "currHatVar";
	public const string currMaskVar = "currMaskVar";
	public const string currOutfitVar = "currOutfitVar";
	public const string lockedDescriptionSuffix = "lockedDescriptionSuffix";
	public const string wardrobeLoadedIndicator = "wardrobeLoadedIndicator";
}

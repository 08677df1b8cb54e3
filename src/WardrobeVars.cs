public static class WardrobeVars
{
	public static readonly string currHatVar = Strings.StringTable.HatChangedEvent(); // CharacterWardrobe.cs:26 re-reads WardrobeManager.selectedHat (this var) on that event; a var change is sent under the var name and nothing else sends it
	public static readonly string currMaskVar = Strings.StringTable.MaskChangedEvent(); // CharacterWardrobe.cs:27 re-reads WardrobeManager.selectedMask (this var) on that event; a var change is sent under the var name and nothing else sends it
	public static readonly string currOutfitVar = Strings.StringTable.OutfitChangedEvent(); // CharacterWardrobe.cs:25 re-reads WardrobeManager.selectedOutfit (this var) on that event; a var change is sent under the var name and nothing else sends it
	public const string lockedDescriptionSuffix = "lockedDescriptionSuffix";
	public const string wardrobeLoadedIndicator = "wardrobeLoadedIndicator";
}

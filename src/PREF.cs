public static class PREF
{
	public static readonly string COINS = Strings.StringTable.varCoins(); // UIConsumableButton.cs:95 weighs the price against it right before ConsumableShopItem.Buy pays it from StringTable.varCoins()
	public const string SHOW_ENERGY_METER = "SHOW_ENERGY_METER";
	public const string STACK_UNDO = "STACK_UNDO";
}

public static class PREF
{
	public const string COINS = "COINS";
	public const string SHOW_ENERGY_METER = "SHOW_ENERGY_METER";
	public const string STACK_UNDO = "STACK_UNDO";
}

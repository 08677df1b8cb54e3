public static class NAME
{
	public const string ENERGY_STAR_LEVEL = "ENERGY_STAR_LEVEL";
	public const string MANA_METER_NUM = "MANA_METER_NUM";
	public const string METHOD_UPDATE_MANA_METER = "METHOD_UPDATE_MANA_METER";
}

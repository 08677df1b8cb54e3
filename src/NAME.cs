public static class NAME
{
	public const string ENERGY_STAR_LEVEL = "ENERGY_STAR_LEVEL";
	public const string MANA_METER_NUM = "MANA_METER_NUM";
	public const string METHOD_UPDATE_MANA_METER = "_UpdateManaMeter"; // ManaMeterController.cs:37-39 invokes and cancels its _UpdateManaMeter by this name
}

public static class VarConstants
{
	public const string BACKGROUND_PARTICLE_BREEZE = "BACKGROUND_PARTICLE_BREEZE";
	public const string BG_CLOUDS_ENABLED = "BG_CLOUDS_ENABLED";
	public const string INGAME_KATANA_INVUNERABLE = "INGAME_KATANA_INVUNERABLE";
	public const string INGAME_WIND_CONTROLLER_NAME = "INGAME_WIND_CONTROLLER_NAME";
	public const string LEVEL = VarNames.TOWER_LEVEL; // BackgroundCloudManager.cs:222 and BreezeManager.cs:96 read the tower level that TowerLevelManager.cs:73,179 writes
	public const string NGUI_BACKGROUND_BREEZE = "NGUI_BACKGROUND_BREEZE";
	public const string NGUI_BACKGROUND_CLOUDS = "NGUI_BACKGROUND_CLOUDS";
	// BackgroundCloudManager.cs:44-63 colours the front clouds by SKY and the back ones by SKY_2, the cloud colours InitColorsCommand registers
	public const string NGUI_BACKGROUND_SKY = ColorName.CLOUD_FRONT;
	public const string NGUI_BACKGROUND_SKY_2 = ColorName.CLOUD_BACK;
	public const string RESOURCES_BACKGROUND_CLOUD_BASE = "RESOURCES_BACKGROUND_CLOUD_BASE";
}

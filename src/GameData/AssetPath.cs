/*
 * String keys grouped under asset paths. Each constant's text is its own name, except the
 * bricks-scale key, which is bound to another constant's value, so both names refer to one key.
 */
namespace GameData
{
	public static class AssetPath
	{
		public const string ASS_PATH_BACKDROP = "ASS_PATH_BACKDROP";
		public const string ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS = "ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS";
		public const string ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_NEW_Y = "ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_NEW_Y";
		public const string ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_SCALE = CCC.VN_TowerHeight; // PvpManager.cs:1016 sends the opponent the tower height BrickManager.cs:310 writes
		public const string ASS_PATH_BUNDLES_LOGIC_ROOM_ROOFEXP = "ASS_PATH_BUNDLES_LOGIC_ROOM_ROOFEXP";
		public const string ASS_PATH_BUNDLES_PREFABS_UI_TAGHINT = "ASS_PATH_BUNDLES_PREFABS_UI_TAGHINT";
		public const string ASS_PATH_BUNDLES_UI_ICONS = "ASS_PATH_BUNDLES_UI_ICONS";
		public const string ASS_PATH_HEART = "ASS_PATH_HEART";
	}
}

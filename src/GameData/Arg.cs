/*
 * Field names used in the JSON bodies exchanged with the PvP server. NetControl builds its
 * requests from UID, TYPE, ID, GAME_HEIGHT and CUR_LEN, and each constant's text equals its own
 * name.
 */
namespace GameData
{
	public static class Arg
	{
		public const string CODE = "CODE";
		public const string CUR_LEN = "CUR_LEN";
		public const string GAME_HEIGHT = "GAME_HEIGHT";
		public const string GAME_STATE = "GAME_STATE";
		public const string ID = "ID";
		public const string PARTYMEM = "PARTYMEM";
		public const string PLAYERS = "PLAYERS";
		public const string REMAINTIME = "REMAINTIME";
		public const string ROOMOWNER_UID = "ROOMOWNER_UID";
		public const string TYPE = "TYPE";
		public const string UID = "UID";
	}
}

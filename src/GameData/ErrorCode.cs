namespace GameData
{
	/// <summary>
	/// Codes the PvP server answers in CODE; 0 is success.
	/// </summary>
	public enum ErrorCode
	{
		E_ERROR_NOT_LOGIN = 1,
		E_ERROR_IN_MATCHING = 2,
		E_ERROR_ROOM_NOT_EXIST = 3,
		E_ERROR_ROOM_HAS_NO_SPACE = 4,
		E_ERROR_PLAYER_IS_NOT_IN_ROOM = 5,
		E_ERROR_PLAYER_IS_NOT_ROOM_OWNER = 6,
		E_ERROR_HALL_SERVER_INVALID = 7,
		E_ERROR_GAME_SERVER_INVALID = 8
	}
}

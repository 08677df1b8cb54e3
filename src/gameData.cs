public static class gameData
{
	public static class GameStateName
	{
		public const string GAME_PLAY = "GAME_PLAY";
	}
}

/*
 * Two string constants for game end phases, each equal to its name.
 */
namespace App.Definitions
{
	public static class GameEndPhase
	{
		public const string END_GAME = "END_GAME";
		public const string PVP_GAME_HALL = "PVP_GAME_HALL";
	}
}

/*
 * Enums for PvP matching and play. MatchKind is sent to the server as its number in MatchParty,
 * and ServerType is part of a timeout's key.
 */
namespace GameData
{
	public enum MatchMode
	{
		Random,
		Friend,
		Nearby
	}

	public enum MatchKind
	{
		Random
	}

	public enum ServerType
	{
		PVP
	}

	public enum PvpMatchState
	{
		None,
		WaitingMatch,
		Matching,
		WaitingGameStart,
		InTheGame,
		WaitingGameComplete,
		Complete,
		WaitingGameOver,
		GameOver
	}

	public enum SignalLevel
	{
		High,
		Middle,
		Low
	}
}

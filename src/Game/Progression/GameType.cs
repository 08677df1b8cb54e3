/*
 * Kinds of round; DailyTaskDialog sets GameManager's gameType to TASK.
 */
namespace Game.Progression
{
	public enum GameType
	{
		MAIN,
		INFINITE,
		TASK,
		TIME_LIMIT,
		PVP
	}
}

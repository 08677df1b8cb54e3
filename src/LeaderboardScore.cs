/// <summary>
/// One row of a loaded leaderboard: whose score it is and its value.
/// </summary>
public class LeaderboardScore
{
	public string userId;
	public long score;

	public LeaderboardScore(string userId, long score)
	{
		this.userId = userId;
		this.score = score;
	}
}

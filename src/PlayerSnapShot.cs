/// <summary>
/// What the sign-in panel shows: today's day of the sign-in run (1-based) and the coins of each
/// day, indexed from 1.
/// </summary>
public class PlayerSnapShot
{
	public int signRewardLevel;
	public int[] signCoinReward;
}

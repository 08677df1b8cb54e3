/// <summary>
/// Four string constants named for reward bricks, each value equal to its name.
/// </summary>
public static class BASIC_RES
{
	public const string WWW_REWARD_BRICK_1 = "WWW_REWARD_BRICK_1";
	public const string WWW_REWARD_BRICK_2 = "WWW_REWARD_BRICK_2";
	public const string WWW_REWARD_BRICK_3 = "WWW_REWARD_BRICK_3";
	public const string WWW_REWARD_BRICK_4 = "WWW_REWARD_BRICK_4";
}

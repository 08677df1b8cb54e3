namespace GameData
{
	/// <summary>
	/// Sent to the gift server as its number, in this order.
	/// </summary>
	public enum GiftType
	{
		NONE,
		COIN,
		DIAMOND,
		MORE_SCORE,
		MORE_ENERGY,
		BRICK_DASH,
		COIN_ALL,
		DIAMOND_ALL,
		MORE_SCORE_ALL,
		MORE_ENERGY_ALL,
		COIN_DASH_ALL,
		BRICK_DASH_ALL,
		ALL
	}
}

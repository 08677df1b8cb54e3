/*
 * Receives a gift-code request's outcome and the rewards that go with it.
 */
namespace GameData
{
	public delegate void GiftResultCallback(GiftResult result, GiftRewards rewards);
}

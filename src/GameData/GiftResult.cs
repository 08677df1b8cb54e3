/*
 * Outcome of a gift-code request, handed to GiftResultCallback along with the rewards.
 */
namespace GameData
{
	public enum GiftResult
	{
		NONE,
		OK,
		RECEIVED,
		CHANNEL_EXCLUSIVE,
		INVALID_CODE,
		NETWORK_ERROR
	}
}

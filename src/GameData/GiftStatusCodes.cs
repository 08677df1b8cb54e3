/*
 * Defines the status strings a gift-code check can report: success, already claimed, restricted to
 * a channel, or invalid code.
 */
namespace GameData
{
    public class GiftStatusCodes
    {
        public const string OK = "OK";
        //兑换码被领取过额度
        public const string RECEIVED = "Received";
        //兑换码渠道专属
        public const string CHANNEL_EXCLUSIVE = "ChannelExclusive";
        //无效兑换码
        public const string INVALID_CODE = "GiftError";
    }
}

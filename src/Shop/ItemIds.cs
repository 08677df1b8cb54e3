/*
 * Integer item identifiers grouped by hundreds: 1xx the double-coin item, 2xx presents and gift
 * packs, 3xx costume pieces, 4xx coin packs, 5xx diamond packs.
 */
namespace Shop
{
    public class ItemIds
    {
        /// <summary>
        /// Zero falls outside every hundreds group above.
        /// </summary>
        public const int None = 0;								//!< 无

        public const int StaffFeathered = 301;									//!< 金鸡法杖
        public const int OutfitLerechaun = 302;									//!< 利莱岗服装
        public const int HatLerechaun = 303;										//!< 利莱岗礼帽
        public const int MaskLerechaun = 304;									//!< 利莱岗面具

        public const int ItemDoubleCoin = 101;                                     //!< 金币翻倍

        public const int ItemNewPlayerPresent = 201;                                 //!< 新手卡

        /// <summary>
        /// Suffixes run against the IDs: ItemCoin0 is 404 and ItemCoin3 is 401, yet ItemCoin4 is
        /// 405; diamonds follow the same pattern.
        /// </summary>
        public const int ItemCoin0 = 404;                                          //!< 金币小
        public const int ItemCoin1 = 403;
        public const int ItemCoin2 = 402;
        public const int ItemCoin3 = 401;                                          //!< 金币大

        public const int ItemDiamond0 = 504;                                       //!< 钻石小
        public const int ItemDiamond1 = 503;
        public const int ItemDiamond2 = 502;
        public const int ItemDiamond3 = 501;                                       //!< 钻石大
        public const int ItemGift = 202;                                           //!< 礼包
        public const int MasterGift = 203;                                         //!< 大师礼包
        public const int ItemCoin4 = 405;                                          //!< 金币最小
        public const int ItemDiamond4 = 505;                                       //!< 钻石最小
    }
}

/*
 * Holds in-app purchase product and group identifiers as string constants.
 */
namespace App.Startup
{
	public class ProductIds
	{
		/// <summary>
		/// REMOVE_ADS is the only lower-case value, and GROUP_GENERAL the only one with neither a
		/// wa_iap_ nor a WA_IAP_ prefix.
		/// </summary>
		public const string REMOVE_ADS = "wa_iap_remove_ads";

		public const string GROUP_GENERAL = "GROUP_GENERAL";

		public const string COIN_PACK_MILLIONAIRE = "WA_IAP_COIN_PACK_MILLIONAIRE";

		public const string COIN_PACK_ULTIMATE = "WA_IAP_COIN_PACK_ULTIMATE";

		/// <summary>
		/// Pack sizes shift between name and value: LARGE holds HUGE, MEDIUM holds LARGE and SMALL
		/// holds NORMAL, so search by value, not by field name.
		/// </summary>
		public const string COIN_PACK_LARGE = "WA_IAP_COIN_PACK_HUGE";

		public const string COIN_PACK_MEDIUM = "WA_IAP_COIN_PACK_LARGE";

		public const string COIN_PACK_SMALL = "WA_IAP_COIN_PACK_NORMAL";

		public const string COIN_DOUBLER = "WA_IAP_COIN_DOUBLER";

		public const string DOUBLE_POWERUP_SLOT = "WA_IAP_DOUBLE_POWERUP_SLOT";

		public const string CLOUD_CASTLE = "WA_IAP_CLOUD_CASTLE";

		public const string STARTER_PACK = "WA_IAP_STARTER_PACK";

		public const string LEPRECHAUN_PACK = "WA_IAP_LEPRECHAUN_PACK";

		public const string GROUP_COINS = "WA_IAP_GROUP_COINS";

		public const string GROUP_UPGRADES = "WA_IAP_GROUP_UPGRADES";

		public const string GROUP_EXCLUSIVE_ITEMS = "WA_IAP_GROUP_EXCLUSIVE_ITEMS";

		public const string GROUP_PACKS = "WA_IAP_GROUP_PACKS";
	}
}

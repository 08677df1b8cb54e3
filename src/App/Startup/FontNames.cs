/*
 * Font names as constants; each value matches its field name exactly.
 */
namespace App.Startup
{
	public class FontNames
	{
		public const string HeitiTC_30_O_CH = "HeitiTC_30_O_CH";

		public const string Meiryo_30_O_JP_RU = "Meiryo_30_O_JP_RU";

		public const string Coolvetica_44_O = "Coolvetica_44_O";
	}
}

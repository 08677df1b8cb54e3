/*
 * Two-letter language codes as constants; jp and ch are not ISO 639-1 codes, unlike the other
 * eight.
 */
namespace App.Startup
{
	public class LanguageCodes
	{
		public const string NL = "nl";

		public const string EN = "en";

		public const string FR = "fr";

		public const string IT = "it";

		public const string PT = "pt";

		public const string DE = "de";

		public const string ES = "es";

		public const string JP = "jp";

		public const string CH = "ch";

		public const string RU = "ru";
	}
}

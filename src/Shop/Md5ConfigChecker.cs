using UnityEngine;

namespace Shop
{

	using System;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// Logs #define lines holding the app id and the MD5 of each config file name. It hashes the
	/// name text only, not the file contents, so renaming a file changes its value.
	/// </summary>
	class Md5ConfigChecker
	{
		public static void MD5ConfigFileName()
		{
			string[] conf = {"androidConfig.txt","bonusConfig.txt","ConsumableDB.txt","decorConfig.txt",
			"eventConfig.txt","gameLanguage.txt","mapConfig.txt","nerdNationConfig.txt",
			"premiumConfig.txt","PUBuyConfig.txt","respawnShopConfig.bin","temporaryMonstersConfig.txt"};
			string md5_app_id = "d0f910be4e447da84a7b47874cb88adf";


			// One MD5 instance is reused for every name and disposed once all have been logged.
			using (MD5 md5Hash = MD5.Create())
			{
				List<string> list = new List<string>();
				NELogger.Log("#define md5_app_id \"" + md5_app_id + "\"");

				for (int i = 0; i < conf.Length; i++)
				{
					string s = "#define config_filename_md5_" + conf[i] + " \"" + GetMd5Hash(md5Hash, conf[i]) + "\"";
					list.Add(s);
					NELogger.Log(s);
				}
			}

		}
		// Hash an input string and return the hash as
		// a 32 character hexadecimal string.
		static string GetMd5Hash(MD5 md5Hash, string input)
		{

			// Convert the input string to a byte array and compute the hash.
			byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

			// Create a new Stringbuilder to collect the bytes
			// and create a string.
			StringBuilder sBuilder = new StringBuilder();

			// Loop through each byte of the hashed data 
			// and format each one as a hexadecimal string.
			for (int i = 0; i < data.Length; i++)
			{
				// "x2" gives two lowercase hex digits per byte and keeps leading zeros, so 0x0A
				// becomes "0a" and 16 bytes always make 32 characters.
				sBuilder.Append(data[i].ToString("x2"));
			}

			// Return the hexadecimal string.
			return sBuilder.ToString();
		}


		// Verify a hash against a string.
		static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
		{
			// Hash the input.
			string hashOfInput = GetMd5Hash(md5Hash, input);

			// Create a StringComparer an compare the hashes.
			StringComparer comparer = StringComparer.OrdinalIgnoreCase;

			// Case is ignored, so an uppercase hex hash still matches the lowercase output of
			// GetMd5Hash.
			if (0 == comparer.Compare(hashOfInput, hash))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}

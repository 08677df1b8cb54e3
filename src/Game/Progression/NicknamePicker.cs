/*
 * Picks a random nickname from a list loaded from a JSON config file whose nicknameArray entry
 * holds the names. The list is filled on the first call that finds it empty.
 */
using System.Collections.Generic;
using Shop;

namespace Game.Progression
{
	class NicknamePicker
	{
		private const string NICKNAMES_CONFIG_FILE = "Nicknames.dat";
		private const string NICKNAMES_ARRAY_NAME = "nicknameArray";

		private List<string> nicknamesDb = new List<string>();


		
		private void _LoadNicknamesConfig ()
		{
			string nicknameConfig = ConfigLoader._ReadConfig(NICKNAMES_CONFIG_FILE);

			Dictionary<string, System.Array> jSonDict = JsonFx.Json.JsonReader.Deserialize<Dictionary<string, System.Array>>(nicknameConfig);
			System.Array names = jSonDict[NICKNAMES_ARRAY_NAME];

			foreach (string name in names)
			{
				nicknamesDb.Add(name);
			}

			


		}

		public string pickANickname () 
		{
			if (nicknamesDb.Count == 0 )
			{
				// Pick a random nickname from the config file.
				_LoadNicknamesConfig();

			}

			System.Random randomNum = new System.Random();
			string name;
			do 
			{
				// The index is drawn from 1 to Count - 1. Names of 8 or more characters are
				// redrawn until a shorter one comes up.
				name = nicknamesDb[randomNum.Next(1, nicknamesDb.Count)];
			} while (name.Length >= 8); /* Nickname can't be over 7 characters*/
	
			return name;
		}

	}
}

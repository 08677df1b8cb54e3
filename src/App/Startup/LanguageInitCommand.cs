/*
 * Chooses and loads the game language. A saved counter records how many language groups existed on
 * an earlier run, and when the list has grown, only the new groups are scanned for the device
 * language. A match there lets a player still on the default language be moved to their device
 * language; otherwise a saved language is kept unless it is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using Strings;

namespace App.Startup {
	public class LanguageInitCommand : global::G.StartupTask
	{
		//constructor:
		public LanguageInitCommand () : base(null, null) {}
		public override void Execute ()
		{
			//Register Global Replacements
			Dictionary<string, string> replacements = new Dictionary<string, string>();
			
			replacements.Add(StringTable.IQ(), StringTable.Iq());
			
			Singleton<LanguageManager>.Instance.RegisterGlobalReplacements(replacements);
			
			List<List<SystemLanguage>> gameLanguages = new List<List<SystemLanguage>>();
			gameLanguages.Add(new List<SystemLanguage>(){
				SystemLanguage.Dutch, 
				SystemLanguage.French,
				SystemLanguage.Italian,
				SystemLanguage.Portuguese,
				SystemLanguage.German,
				SystemLanguage.Spanish
			});
			
			gameLanguages.Add(new List<SystemLanguage>(){
				SystemLanguage.Japanese,
				SystemLanguage.Chinese,
				SystemLanguage.Russian
			});
			
			int gameLanguagesCount = gameLanguages.Count;
			
			int varCounter = Singleton<VarManager>.Instance.GetVar<int>(StringTable.IR());
			
			SystemLanguage currentSystemLanguage = Application.systemLanguage;
			bool isEnglishTextApplication = false;
			
			if(gameLanguagesCount != varCounter)
			{
				// Example: saved counter 1, two groups, device set to Japanese. Only group 1 is
				// scanned, Japanese matches and the flag becomes true. On a first run with counter
				// 0, both groups are scanned.
				for(int i = varCounter; i < gameLanguagesCount; i++)
				{
					List<SystemLanguage> languages = gameLanguages[i];
					foreach(SystemLanguage sl in languages)
					{
						if(currentSystemLanguage == sl)
						{
							// isEnglishTextApplication is set only when the device language is
							// found in a group not yet counted.
							isEnglishTextApplication	= true;
							break;
						}
					}
					
					if(isEnglishTextApplication)
					{
						break;
					}
				}
				
				// The new count is saved whether or not a match was found, so the next run scans
				// nothing unless more groups are added.
				Singleton<VarManager>.Instance.SetVar<int>(StringTable.IR(), gameLanguagesCount);
			}
			
			string currentGameLanguage = Singleton<VarManager>.Instance.GetVarString(StringTable.Ir());
			
			// A saved language other than IS is never overridden here; a device language outside
			// the nine listed falls back to IS.
			if(string.IsNullOrEmpty(currentGameLanguage) || (isEnglishTextApplication && currentGameLanguage == StringTable.IS()))
			{
				if(currentSystemLanguage == SystemLanguage.Dutch)
					currentGameLanguage = StringTable.Is();
				else if(currentSystemLanguage == SystemLanguage.French)
					currentGameLanguage = StringTable.IT();
				else if(currentSystemLanguage == SystemLanguage.Italian)
					currentGameLanguage = StringTable.It();
				else if(currentSystemLanguage == SystemLanguage.Portuguese)
					currentGameLanguage = StringTable.IU();
				else if(currentSystemLanguage == SystemLanguage.German)
					currentGameLanguage = StringTable.Iu();
				else if(currentSystemLanguage == SystemLanguage.Spanish)
					currentGameLanguage = StringTable.IV();
				else if(currentSystemLanguage == SystemLanguage.Japanese)
					currentGameLanguage = StringTable.Iv();
				else if(currentSystemLanguage == SystemLanguage.Chinese)
					currentGameLanguage = StringTable.IW();
				else if(currentSystemLanguage == SystemLanguage.Russian)
					currentGameLanguage = StringTable.Iw();
				//default
				else 
					currentGameLanguage = StringTable.IS();
			}
			
			Singleton<LanguageManager>.Instance.LoadLanguage(currentGameLanguage);
		}
	}
}

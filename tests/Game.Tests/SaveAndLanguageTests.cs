/*
 * Checks persistence and language across restarts of the test game. A value saved on END_GAME
 * survives a restart from the same data folder. A save file that is not valid JSON falls back to
 * defaults in the main state. Labels keyed to a language id refresh when the selected language
 * variable changes.
 */
using System.IO;
using App.Definitions;
using Strings;
using UnityEngine;
using Xunit;

public class SaveAndLanguageTests
{
	[Fact]
	public void ProgressSavedOnAnEndGameIsBackAtTheNextStart()
	{
		string folder = TestGame.NewDataFolder();
		TestGame.Start(folder);
		Assert.Equal(0, Singleton<VarManager>.Instance.GetVar<int>(StringTable.PH()));
		Singleton<VarManager>.Instance.SetVar(StringTable.PH(), 42);
		// The END_GAME event is what writes the value to the save file in that folder.
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.END_GAME));
		TestGame.Start(folder);
		Assert.Equal(42, Singleton<VarManager>.Instance.GetVar<int>(StringTable.PH()));
	}

	[Fact]
	public void AnUnreadableSaveFileStartsFromTheDefaults()
	{
		string folder = TestGame.NewDataFolder();
		File.WriteAllText(Path.Combine(folder, SaveDataManager.SAVE_FILE_NAME), "{ not json");
		TestGame.Start(folder);
		Assert.Equal(Constant._MAIN_STATE, Singleton<StateManager>.Instance.state);
		Assert.Equal(0, Singleton<VarManager>.Instance.GetVar<int>(StringTable.PH()));
	}

	[Fact]
	public void TheLanguageIsSetAtStartAndLabelsRefreshWhenItChanges()
	{
		TestGame.Start();
		Assert.Equal(StringTable.IS(), Singleton<VarManager>.Instance.GetVarString(Constant.SELECTED_LANGUAGE_VAR_NAME));
		// A label of the scene, keyed to an id of the language file.
		GameObject go = new GameObject("Title");
		UILabel label = go.AddComponent<UILabel>();
		go.AddComponent<UILanguageLabel>().languageID = "CHECKPOINT_MESSAGE_TITLE";
		StandIn.Step();
		// After one frame the label shows the id itself.
		Assert.Equal("CHECKPOINT_MESSAGE_TITLE", label.text);
		Singleton<LanguageManager>.Instance.RegisterLanguage("CHECKPOINT_MESSAGE_TITLE", "changed");
		Singleton<VarManager>.Instance.SetVar(Constant.SELECTED_LANGUAGE_VAR_NAME, StringTable.IW());
		// No frame is stepped after the change, so the refresh happens as soon as the variable is
		// set.
		Assert.Equal("changed", label.text);
	}
}

using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the player does, on a fresh stand-in engine and an empty save folder.
public static class TestGame
{
	// Every save folder of a run sits in one folder, removed when the run ends.
	static readonly string _root = Path.Combine(Path.GetTempPath(), "game-tests-" + System.Environment.ProcessId);

	static TestGame()
	{
		System.AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (Directory.Exists(_root)) Directory.Delete(_root, true); };
	}

	public static string NewDataFolder()
	{
		string folder = Path.Combine(_root, Path.GetRandomFileName());
		Directory.CreateDirectory(folder);
		return folder;
	}

	public static GameObject Start(string dataFolder = null)
	{
		StandIn.Reset();
		Application.persistentDataPath = dataFolder ?? NewDataFolder();
		GameObject gameFlow = Program.LoadFirstScene();
		StandIn.Step(10);
		return gameFlow;
	}
}

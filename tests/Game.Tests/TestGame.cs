using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the player does, on a fresh stand-in engine and an empty save folder.
public static class TestGame
{
	public static string NewDataFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Path.GetRandomFileName());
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

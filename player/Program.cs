/*
 * Main takes --data and --hosts from its arguments, fills StandIn.Hosts, makes the data folder,
 * sends StandIn output to the console, creates the GameFlow object and steps one frame. It then
 * reads lines, echoes each command and hands its words to Run, which returns false only on quit.
 * Input ends the loop too. The key, axis, click and found-tap commands step one frame after
 * acting, so their effect shows before the next line.
 */
using System;
using System.IO;
using UnityEngine;

// The start: does the Unity player's part and no more. It makes the first scene's one object with the
// game's start class, steps the frame loop, feeds typed commands as input and prints what the screen shows.
public static class Program
{
	const string HELP = "commands: frames N | wait SECONDS | key NAME down|up | axis NAME VALUE | click NAME | tap NAME | objects | quit";

	public static GameObject LoadFirstScene()
	{
		GameObject gameFlow = new GameObject("GameFlow");
		gameFlow.AddComponent<GameFlow>();
		return gameFlow;
	}

	public static int Main(string[] args)
	{
		string hosts = Environment.GetEnvironmentVariable("STANDIN_HOSTS");
		// Arguments are read in pairs, so a trailing lone argument is ignored; --hosts replaces
		// the STANDIN_HOSTS value.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--data") {
				Application.persistentDataPath = args[i + 1];
			} else if (args[i] == "--hosts") {
				hosts = args[i + 1];
			}
		}
		// The game's server addresses reach the stand-in servers on this machine through this setting.
		foreach (string pair in (hosts ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)) {
			// Each entry has the form name=target; a later entry for the same name replaces the
			// earlier one.
			string[] hostAndTarget = pair.Split('=');
			StandIn.Hosts[hostAndTarget[0]] = hostAndTarget[1];
		}
		Directory.CreateDirectory(Application.persistentDataPath);
		StandIn.Output += Console.WriteLine;
		LoadFirstScene();
		StandIn.Step();
		Console.WriteLine(HELP);
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) {
				continue;
			}
			Console.WriteLine("> " + line.Trim());
			// A failing command, such as wait abc, prints its message and the loop goes on.
			try {
				if (!Run(words)) {
					break;
				}
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
		Console.WriteLine("bye");
		return 0;
	}

	static bool Run(string[] w)
	{
		switch (w[0]) {
		case "quit":
			return false;
		case "frames":
			StandIn.Step(w.Length > 1 ? int.Parse(w[1]) : 1);
			break;
		case "wait":
			StandIn.RunFor(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture));
			break;
		case "key":
			// The key name ignores case; a third word other than up, or none, presses the key, so
			// key space means down.
			Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true), w.Length < 3 || w[2] != "up");
			StandIn.Step();
			break;
		case "axis":
			Input.SetAxis(w[1], float.Parse(w[2], System.Globalization.CultureInfo.InvariantCulture));
			StandIn.Step();
			break;
		case "click":
			// The remaining words are joined with single spaces, so click Play Button looks for
			// Play Button.
			string name = string.Join(" ", w, 1, w.Length - 1);
			Console.WriteLine(StandIn.Click(name) ? "clicked " + name : "no object " + name);
			StandIn.Step();
			break;
		case "tap":
			string tapped = string.Join(" ", w, 1, w.Length - 1);
			GameObject target = StandIn.FindAny(tapped);
			if (target == null) {
				Console.WriteLine("no object " + tapped);
			} else {
				FingerGestures.Tap(target);
				StandIn.Step();
			}
			break;
		case "objects":
			foreach (GameObject o in StandIn.Objects) {
				Console.WriteLine("object " + o.name + (o.activeInHierarchy ? "" : " (inactive)"));
			}
			break;
		default:
			Console.WriteLine(HELP);
			break;
		}
		return true;
	}
}

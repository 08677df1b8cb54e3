using UnityEngine;

/// <summary>
/// The game's log: every line goes to the engine's log.
/// </summary>
public static class NELogger
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}

	public static void LogWarning(object message)
	{
		Debug.LogWarning(message);
	}

	public static void LogError(object message)
	{
		Debug.LogError(message);
	}

	public static void TagLog(string tag, string message)
	{
		Debug.Log("[" + tag + "] " + message);
	}
}

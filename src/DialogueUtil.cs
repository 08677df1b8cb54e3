using UnityEngine;

/// <summary>
/// The PvP chat line a player says when his tower reaches the next ARRIVED_STEP of height, one
/// language key per rank.
/// </summary>
public static class DialogueUtil
{
	private const int ARRIVED_STEP = 100;

	private static readonly string[] ARRIVED_DIALOGUES = {
		"ARRIVED_DIALOGUE_RANK_1",
		"ARRIVED_DIALOGUE_RANK_2",
		"ARRIVED_DIALOGUE_RANK_3",
		"ARRIVED_DIALOGUE_RANK_4"
	};

	public static bool GetArrivedDialogue(int rank, int height, int len, out string text)
	{
		text = null;
		if (len / ARRIVED_STEP <= height / ARRIVED_STEP)
		{
			return false;
		}
		text = LanguageManager.Gets(ARRIVED_DIALOGUES[Mathf.Clamp(rank, 1, ARRIVED_DIALOGUES.Length) - 1]);
		return true;
	}
}

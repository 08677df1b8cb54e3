/// <summary>
/// The PvP chat line for a height change. Nothing in the code shows when a player speaks or what
/// he says, so no line is said.
/// </summary>
public static class DialogueUtil
{
	public static bool GetArrivedDialogue(int rank, int height, int len, out string text)
	{
		text = null;
		return false;
	}
}

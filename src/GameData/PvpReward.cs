/*
 * A reward's name and count, as given for a member in the results.
 */
namespace GameData
{
	public class PvpReward
	{
		public string Name;
		public int Count;
	}
}

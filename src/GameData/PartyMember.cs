/*
 * A room member's id and name, the input PartyGroup builds its players from.
 */
namespace GameData
{
	public class PartyMember
	{
		public int UID;
		public string Name;
	}
}

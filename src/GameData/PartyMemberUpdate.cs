/*
 * A member's new height; PartyGroup.Update applies CurrentLen and reranks everyone.
 */
namespace GameData
{
	public class PartyMemberUpdate
	{
		public int UID;
		public int CurrentLen;
	}
}

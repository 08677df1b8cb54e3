namespace GameData
{
	/// <summary>
	/// One entry of the result list: final height, rank and reward of a member.
	/// </summary>
	public class PartyMemberState
	{
		public int UID;
		public int CurrentLen;
		public int Rank;
		public PvpReward Reward;
	}
}

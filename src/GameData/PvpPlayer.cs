/*
 * A player's shown state in a room, filled in and ranked by PartyGroup.
 */
using UnityEngine;

namespace GameData
{
	public class PvpPlayer
	{
		public int Id;
		public string Name;
		public Texture2D Icon;
		public int Height;
		public int Rank;
		public PvpReward Reward;
	}
}

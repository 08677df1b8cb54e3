/*
 * Counts of each reward kind a gift carries; Clear sets all five back to zero.
 */
namespace GameData
{
	public class GiftRewards
	{
		public int coin;
		public int diamond;
		public int brick_dash;
		public int more_score;
		public int more_energy;

		public void Clear()
		{
			coin = 0;
			diamond = 0;
			brick_dash = 0;
			more_score = 0;
			more_energy = 0;
		}
	}
}

namespace Conditions
{
	/// <summary>
	/// A QuestCriteria read directly, without a parent.
	/// </summary>
	public class Quest : QuestCriteria
	{
		public Quest(int amount, string id = null) : base(amount, id)
		{
		}
	}
}

namespace Conditions
{
	/// <summary>
	/// Completed while the item var reads true: an owned shop item, or a world with a level done.
	/// </summary>
	public class OwnedItemCondition : VarCondition
	{
		public OwnedItemCondition(string itemVarName, string id = null) : base(itemVarName, id)
		{
		}

		protected override bool _Holds()
		{
			return Singleton<VarManager>.Instance.GetVar<bool>(_varName);
		}
	}
}

using Authentication;

namespace Conditions
{
	/// <summary>
	/// Completed while the item var reads true: an owned shop item, or a world with a level done.
	/// </summary>
	public class OwnedItemCondition : ProgressTarget
	{
		private string _itemVarName;

		public OwnedItemCondition(string itemVarName, string id = null) : base(id)
		{
			_itemVarName = itemVarName;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(_itemVarName, _HandleVarChange);
			_HandleVarChange(null);
		}

		private void _HandleVarChange(EventData e)
		{
			if (Singleton<VarManager>.Instance.GetVar<bool>(_itemVarName))
				_TargetCompleted();
			else
				_TargetFailed();
		}
	}
}

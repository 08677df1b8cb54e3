using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds while a bool var compares with the expected value: a tutorial not yet seen, a flag set.
	/// </summary>
	public class FlagCondition : ProgressTarget
	{
		private string _varName;
		private bool _expectedValue;
		private ComparisonOp _comparison;

		public FlagCondition(string varName, bool expectedValue, ComparisonOp comparison, string id = null) : base(id)
		{
			_varName = varName;
			_expectedValue = expectedValue;
			_comparison = comparison;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(_varName, _HandleVarChange);
			_HandleVarChange(null);
		}

		protected override bool _GetIsCompleted()
		{
			bool value = Singleton<VarManager>.Instance.GetVar<bool>(_varName);
			if (_comparison == ComparisonOp.GREATER_THAN_OR_EQUAL)
			{
				return value || !_expectedValue;
			}
			return value == _expectedValue;
		}

		private void _HandleVarChange(EventData e)
		{
			if (isCompleted)
				_TargetCompleted();
			else
				_TargetFailed();
		}
	}
}

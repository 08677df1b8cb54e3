using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds while both bool vars read true (EQUAL) or both read false (NOT_EQUAL).
	/// </summary>
	public class BooleanConditionPair : ProgressTarget
	{
		private string _firstVarName;
		private string _secondVarName;
		private ComparisonType _comparison;

		public BooleanConditionPair(string firstVarName, string secondVarName, ComparisonType comparison, string id = null) : base(id)
		{
			_firstVarName = firstVarName;
			_secondVarName = secondVarName;
			_comparison = comparison;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(_firstVarName, _HandleVarChange);
			Singleton<EventManager>.Instance.AddEventListener(_secondVarName, _HandleVarChange);
			_HandleVarChange(null);
		}

		protected override bool _GetIsCompleted()
		{
			bool expected = _comparison != ComparisonType.NOT_EQUAL;
			return Singleton<VarManager>.Instance.GetVar<bool>(_firstVarName) == expected
				&& Singleton<VarManager>.Instance.GetVar<bool>(_secondVarName) == expected;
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

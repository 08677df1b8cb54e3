/*
 * Checks two bool vars against one expected value and holds only when both match it. It also
 * listens for changes to the second var.
 */
using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds while both bool vars read true (EQUAL) or both read false (NOT_EQUAL).
	/// </summary>
	public class BooleanConditionPair : VarCondition
	{
		private string _secondVarName;
		private ComparisonType _comparison;

		public BooleanConditionPair(string firstVarName, string secondVarName, ComparisonType comparison, string id = null) : base(firstVarName, id)
		{
			_secondVarName = secondVarName;
			_comparison = comparison;
		}

		public override void Initialize(LevelResult otherParent)
		{
			Singleton<EventManager>.Instance.AddEventListener(_secondVarName, _HandleVarChange);
			base.Initialize(otherParent);
		}

		protected override bool _GetIsCompleted()
		{
			// Example: NOT_EQUAL expects false, so it holds only when both vars read false. EQUAL
			// and GREATER_THAN_OR_EQUAL both expect true.
			bool expected = _comparison != ComparisonType.NOT_EQUAL;
			return Singleton<VarManager>.Instance.GetVar<bool>(_varName) == expected
				&& Singleton<VarManager>.Instance.GetVar<bool>(_secondVarName) == expected;
		}
	}
}

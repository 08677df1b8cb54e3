namespace Conditions
{
	/// <summary>
	/// Holds while a bool var compares with the expected value: a tutorial not yet seen, a flag set.
	/// </summary>
	public class FlagCondition : VarCondition
	{
		private bool _expectedValue;
		private ComparisonOp _comparison;

		public FlagCondition(string varName, bool expectedValue, ComparisonOp comparison, string id = null) : base(varName, id)
		{
			_expectedValue = expectedValue;
			_comparison = comparison;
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
	}
}

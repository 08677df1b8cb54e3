using System;

namespace Conditions
{
	/// <summary>
	/// Holds while a string var compares with a value, such as the selected world.
	/// </summary>
	public class CompareIndexCriteria : VarCondition
	{
		private string _value;
		private ComparisonOp _comparison;

		public CompareIndexCriteria(string varName, string value, ComparisonOp comparison, string id = null) : base(varName, id)
		{
			_value = value;
			_comparison = comparison;
		}

		protected override bool _GetIsCompleted()
		{
			int order = string.CompareOrdinal(Singleton<VarManager>.Instance.GetVarString(_varName), _value);
			if (_comparison == ComparisonOp.GREATER_THAN_OR_EQUAL)
			{
				return order >= 0;
			}
			return order == 0;
		}
	}
}

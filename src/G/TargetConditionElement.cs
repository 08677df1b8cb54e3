using Authentication;

namespace G
{
	/// <summary>
	/// Holds while a bool var compares with the expected value.
	/// </summary>
	public class TargetConditionElement : VarTarget
	{
		public TargetConditionElement(string varName, bool expectedVarValue, ComparisonType expOperator, string id = null) : base(varName, expectedVarValue, expOperator, id)
		{
		}
	}
}

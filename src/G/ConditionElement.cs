using Shop;

namespace G
{
	/// <summary>
	/// Holds while a number var compares with a value, such as the levels done in a world.
	/// </summary>
	public class ConditionElement : VarCondition
	{
		private float _value;
		private ComparisonType _comparison;

		public ConditionElement(string varName, float value, ComparisonType comparison, bool consume, string id, CurrencyType currency) : base(varName, id)
		{
			_value = value;
			_comparison = comparison;
		}

		protected override bool _GetIsCompleted()
		{
			return _Compare(Singleton<VarManager>.Instance.GetVar<float>(_varName), _value, _comparison);
		}
	}
}

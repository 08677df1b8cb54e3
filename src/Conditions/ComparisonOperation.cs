namespace Conditions
{
	/// <summary>
	/// Holds while an int var compares with a value. ASCENDING counts progress up to the value;
	/// FREE shows only done or not.
	/// </summary>
	public class ComparisonOperation : VarCondition
	{
		private int _value;
		private ComparisonType _comparison;
		private CompareType _compareType;

		public ComparisonOperation(string varName, int value, ComparisonType comparison, bool consume, string id, CompareType compareType) : base(varName, id)
		{
			_value = value;
			_comparison = comparison;
			_compareType = compareType;
		}

		protected override bool _GetIsCompleted()
		{
			return _Compare(Singleton<VarManager>.Instance.GetVar<int>(_varName), _value, _comparison);
		}

		protected override float _GetProgress()
		{
			if (isCompleted)
			{
				return 1f;
			}
			if (_compareType != CompareType.ASCENDING || _value <= 0)
			{
				return 0f;
			}
			return (float)Singleton<VarManager>.Instance.GetVar<int>(_varName) / _value;
		}
	}
}

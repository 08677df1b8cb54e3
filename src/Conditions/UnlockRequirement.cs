namespace Conditions
{
	/// <summary>
	/// Holds while a number var compares with a threshold, such as the levels done in the world
	/// before.
	/// </summary>
	public class UnlockRequirement : VarCondition
	{
		private float _value;
		private ComparisonOp _comparison;

		public UnlockRequirement(string varName, float value, ComparisonOp comparison, bool consume, string id, CostType costType) : base(varName, id)
		{
			_value = value;
			_comparison = comparison;
		}

		protected override bool _GetIsCompleted()
		{
			float current = Singleton<VarManager>.Instance.GetVar<float>(_varName);
			if (_comparison == ComparisonOp.GREATER_THAN_OR_EQUAL)
			{
				return current >= _value;
			}
			return current == _value;
		}

		protected override float _GetProgress()
		{
			if (isCompleted || _value <= 0f)
			{
				return isCompleted ? 1f : 0f;
			}
			return Singleton<VarManager>.Instance.GetVar<float>(_varName) / _value;
		}
	}
}

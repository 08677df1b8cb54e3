using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds while a number var compares with a threshold, such as the levels done in the world
	/// before.
	/// </summary>
	public class UnlockRequirement : ProgressTarget
	{
		private string _varName;
		private float _value;
		private ComparisonOp _comparison;

		public UnlockRequirement(string varName, float value, ComparisonOp comparison, bool consume, string id, CostType costType) : base(id)
		{
			_varName = varName;
			_value = value;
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

		private void _HandleVarChange(EventData e)
		{
			if (isCompleted)
				_TargetCompleted();
			else
				_TargetFailed();
		}
	}
}

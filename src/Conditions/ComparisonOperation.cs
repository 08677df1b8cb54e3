using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds while an int var compares with a value. ASCENDING counts progress up to the value;
	/// FREE shows only done or not.
	/// </summary>
	public class ComparisonOperation : ProgressTarget
	{
		private string _varName;
		private int _value;
		private ComparisonType _comparison;
		private CompareType _compareType;

		public ComparisonOperation(string varName, int value, ComparisonType comparison, bool consume, string id, CompareType compareType) : base(id)
		{
			_varName = varName;
			_value = value;
			_comparison = comparison;
			_compareType = compareType;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(_varName, _HandleVarChange);
			_HandleVarChange(null);
		}

		protected override bool _GetIsCompleted()
		{
			int current = Singleton<VarManager>.Instance.GetVar<int>(_varName);
			switch (_comparison)
			{
				case ComparisonType.GREATER_THAN_OR_EQUAL:
					return current >= _value;
				case ComparisonType.NOT_EQUAL:
					return current != _value;
				default:
					return current == _value;
			}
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

		private void _HandleVarChange(EventData e)
		{
			if (isCompleted)
				_TargetCompleted();
			else
				_TargetFailed();
		}
	}
}

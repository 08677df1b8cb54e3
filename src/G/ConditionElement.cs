using Authentication;
using Shop;

namespace G
{
	/// <summary>
	/// Holds while a number var compares with a value, such as the levels done in a world.
	/// </summary>
	public class ConditionElement : ProgressTarget
	{
		private string _varName;
		private float _value;
		private ComparisonType _comparison;

		public ConditionElement(string varName, float value, ComparisonType comparison, bool consume, string id, CurrencyType currency) : base(id)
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

		private void _HandleVarChange(EventData e)
		{
			if (isCompleted)
				_TargetCompleted();
			else
				_TargetFailed();
		}
	}
}

using System;
using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds while a string var compares with a value, such as the selected world.
	/// </summary>
	public class CompareIndexCriteria : ProgressTarget
	{
		private string _varName;
		private string _value;
		private ComparisonOp _comparison;

		public CompareIndexCriteria(string varName, string value, ComparisonOp comparison, string id = null) : base(id)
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
			int order = string.CompareOrdinal(Singleton<VarManager>.Instance.GetVarString(_varName), _value);
			if (_comparison == ComparisonOp.GREATER_THAN_OR_EQUAL)
			{
				return order >= 0;
			}
			return order == 0;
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

/*
 * Turns a var into a pass-or-fail target: Initialize listens for the var's change events through
 * EventManager and checks once straight away, and each later change checks _Holds again and fires
 * targetCompleted or targetFailed.
 */
using Authentication;

namespace g
{
	/// <summary>
	/// A condition on a var: each change of the var reports it completed or failed.
	/// </summary>
	public abstract class VarCondition : ProgressTarget
	{
		protected string _varName;

		public VarCondition(string varName, string id) : base(id)
		{
			_varName = varName;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(_varName, _HandleVarChange);
			// Checks now so the state is known before the var first changes.
			_HandleVarChange(null);
		}

		protected virtual bool _Holds()
		{
			return isCompleted;
		}

		protected static bool _Compare(double current, double value, ComparisonType comparison)
		{
			switch (comparison)
			{
				case ComparisonType.GREATER_THAN_OR_EQUAL:
					return current >= value;
				case ComparisonType.NOT_EQUAL:
					return current != value;
				// Any other comparison type is taken as equality.
				default:
					return current == value;
			}
		}

		protected void _HandleVarChange(EventData e)
		{
			if (_Holds())
				_TargetCompleted();
			else
				_TargetFailed();
		}
	}
}

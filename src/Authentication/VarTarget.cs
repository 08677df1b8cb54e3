/*
 * A progress target tied to one bool game var. It listens for events named after that var, rereads
 * the var on each one, and completes or fails depending on whether the value matches the expected
 * one under the chosen comparison. It also evaluates once during Initialize, so a var already in
 * the deciding state resolves at once.
 */
using Commands;

namespace Authentication
{
	public class VarTarget : ProgressTarget
	{
		#region Protected Variables

		protected string watchedVarName;

		protected bool expectedValue;

		protected ComparisonType comparison;

		#endregion


		#region Public Properties

		public string varName { get { return watchedVarName; } }

		#endregion


		#region Public Methods

		public VarTarget(string varName, bool expectedVarValue, ComparisonType expOperator = ComparisonType.EQUAL, string id = null) : base(id)
		{
			watchedVarName = varName;
			expectedValue = expectedVarValue;

			comparison = expOperator;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			_InitializeVar();
			_HandleVarChange(null);
		}

		#endregion


		#region Protected Methods

		protected void _InitializeVar()
		{
			Singleton<EventManager>.Instance.AddEventListener(watchedVarName, _HandleVarChange);
		}

		protected ResultTarget _CheckValue(bool varValue)
		{
			// Example: expected true with NOT_EQUAL gives FAIL when the var is true and SUCCESS
			// when it is false. Any comparison other than EQUAL or NOT_EQUAL yields NONE, which
			// triggers neither.
			if (varValue.Equals(expectedValue))
			{
				if (comparison == ComparisonType.EQUAL)
				{
					return ResultTarget.SUCCESS;
				}

				if (comparison == ComparisonType.NOT_EQUAL)
				{
					return ResultTarget.FAIL;
				}
			}
			else
			{
				if (comparison == ComparisonType.EQUAL)
				{
					return ResultTarget.FAIL;
				}

				if (comparison == ComparisonType.NOT_EQUAL)
				{
					return ResultTarget.SUCCESS;
				}
			}

			return ResultTarget.NONE;
		}

		protected void _HandleVarChange(EventData e)
		{
			bool varValue = Singleton<VarManager>.Instance.GetVar<bool>(watchedVarName);

			ResultTarget result = _CheckValue(varValue);

			if (result == ResultTarget.SUCCESS)
				_TargetCompleted();
			else if (result == ResultTarget.FAIL)
				_TargetFailed();
		}

		#endregion
	}
}

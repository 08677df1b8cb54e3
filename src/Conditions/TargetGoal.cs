using Authentication;

namespace Conditions
{
	/// <summary>
	/// Counts a var towards the first target. A cumulative goal adds up each rise of the var, so
	/// counts carry over from game to game; otherwise the var's own value counts. resetEvent, when
	/// given, starts the count over. A target of 0 asks that nothing is counted: the goal holds
	/// while the count stays at 0.
	/// </summary>
	public class TargetGoal : MissionGoal
	{
		private string _varName;
		private float[] _targets;
		private string _description;
		private bool _cumulative;
		private string _resetEvent;
		private float _count;
		private float _lastValue;

		public TargetGoal(string varName, float[] targets, string description, bool cumulative, string resetEvent) : base(varName)
		{
			_varName = varName;
			_targets = targets;
			_description = description;
			_cumulative = cumulative;
			_resetEvent = resetEvent;
		}

		public string varName
		{
			get { return _varName; }
		}

		public string description
		{
			get { return _description; }
		}

		public float target
		{
			get { return _targets[0]; }
		}

		public float count
		{
			get { return _count; }
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			_lastValue = Singleton<VarManager>.Instance.GetVar<float>(_varName);
			_count = _cumulative ? 0f : _lastValue;
			Singleton<EventManager>.Instance.AddEventListener(_varName, _HandleVarChange);
			if (!string.IsNullOrEmpty(_resetEvent))
			{
				Singleton<EventManager>.Instance.AddEventListener(_resetEvent, _HandleReset);
			}
			_Check();
		}

		public override void Reset()
		{
			_count = 0f;
			_lastValue = Singleton<VarManager>.Instance.GetVar<float>(_varName);
			base.Reset();
		}

		protected override bool _GetIsCompleted()
		{
			if (target <= 0f)
			{
				return _count <= 0f;
			}
			return base._GetIsCompleted();
		}

		protected override float _GetProgress()
		{
			if (isCompleted || target <= 0f)
			{
				return isCompleted ? 1f : 0f;
			}
			return _count / target;
		}

		private void _HandleVarChange(EventData e)
		{
			float value = Singleton<VarManager>.Instance.GetVar<float>(_varName);
			if (_cumulative)
			{
				if (value > _lastValue)
				{
					_count += value - _lastValue;
				}
			}
			else
			{
				_count = value;
			}
			_lastValue = value;
			_Check();
		}

		private void _HandleReset(EventData e)
		{
			_count = 0f;
			_lastValue = Singleton<VarManager>.Instance.GetVar<float>(_varName);
			_Check();
		}

		private void _Check()
		{
			if (target <= 0f)
			{
				if (isCompleted)
					_TargetCompleted();
				else
					_TargetFailed();
			}
			else if (_count >= target && !isCompleted)
			{
				_TargetCompleted();
			}
		}
	}
}

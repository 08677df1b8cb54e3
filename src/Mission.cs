using Authentication;
using Conditions;

/// <summary>
/// A mission of a world: its goals count only while it sits in one of the world's mission slots
/// (Activate). A repeatable mission starts over when finished.
/// </summary>
public class Mission : LevelResult
{
	private string _title;
	private string _worldName;
	private MissionGoal[] _goals;
	private int _missionValue;
	private bool _repeatable;
	private LogicMode _logicMode;
	private bool _active;
	private bool _activating;

	public Mission(string id, string title, string worldName, MissionGoal[] goals, int missionValue, bool repeatable, LogicMode logicMode) : base(id)
	{
		_title = title;
		_worldName = worldName;
		_goals = goals;
		_missionValue = missionValue;
		_repeatable = repeatable;
		_logicMode = logicMode;
	}

	public string title
	{
		get { return _title; }
	}

	public string worldName
	{
		get { return _worldName; }
	}

	public MissionGoal[] goals
	{
		get { return _goals; }
	}

	public int missionValue
	{
		get { return _missionValue; }
	}

	public bool repeatable
	{
		get { return _repeatable; }
	}

	public bool active
	{
		get { return _active; }
	}

	public void Activate()
	{
		if (_active)
		{
			return;
		}
		_active = true;
		_activating = true;
		foreach (MissionGoal goal in _goals)
		{
			AddTarget(goal);
		}
		_activating = false;
		if (_goals.Length > 0 && isCompleted)
		{
			_OnCompleted();
		}
	}

	/// <summary>
	/// Starts every goal over, listening again, for a repeatable mission's next round.
	/// </summary>
	public void Reset()
	{
		foreach (MissionGoal goal in _goals)
		{
			_RemoveTargetEventHandlers(goal);
			goal.Reset();
			_AddTargetEventHandlers(goal);
		}
	}

	protected override bool _GetIsCompleted()
	{
		if (!_active || _activating || _goals.Length == 0)
		{
			return false;
		}
		if (_logicMode == LogicMode.OR)
		{
			foreach (MissionGoal goal in _goals)
			{
				if (goal.isCompleted)
				{
					return true;
				}
			}
			return false;
		}
		return base._GetIsCompleted();
	}
}

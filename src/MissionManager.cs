using System.Collections.Generic;
using App.Definitions;
using Conditions;
using g;

/// <summary>
/// Keeps the missions of each world. A world has three mission slots: string vars named world id
/// + kMissionOne/Two/ThreeVarName holding the id of the mission shown there. A mission's own int
/// var (named by its id) says whether it is open, completed or finished. Completing a mission's
/// goals sends StarEvent.COMPLETED; finishing it (collecting, or buying it) counts it, sends
/// StarEvent.STAR_EARNED and moves the world's next open mission into the slot.
/// </summary>
public class MissionManager : Singleton<MissionManager>
{
	public const int OPEN = 0;
	public const int COMPLETED = 1;
	public const int FINISHED = 2;

	private static readonly string[] _slotSuffixes = { Constants.kMissionOneVarName, Constants.kMissionTwoVarName, Constants.kMissionThreeVarName };

	private List<Mission> _missions = new List<Mission>();
	private Dictionary<string, Mission> _missionsById = new Dictionary<string, Mission>();
	private List<string> _worldNames = new List<string>();

	public void RegisterMission(string id, string title, string worldName, MissionGoal[] goals, int missionValue, int unusedValue, bool repeatable, LogicMode logicMode)
	{
		_Register(new Mission(id, title, worldName, goals, missionValue, repeatable, logicMode));
	}

	public void RegisterMission(string id, string title, string worldName, MissionGoal[] goals, bool repeatable, LogicMode logicMode)
	{
		_Register(new Mission(id, title, worldName, goals, 1, repeatable, logicMode));
	}

	public void RegisterMission(string id, string worldName, MissionGoal[] goals, int missionValue, int unusedValue, bool repeatable, LogicMode logicMode)
	{
		_Register(new Mission(id, id, worldName, goals, missionValue, repeatable, logicMode));
	}

	public void RegisterMission(string id, string worldName, MissionGoal[] goals, bool repeatable, LogicMode logicMode)
	{
		_Register(new Mission(id, id, worldName, goals, 1, repeatable, logicMode));
	}

	/// <summary>
	/// Fills each world's slots; a slot keeps the mission it held unless that one is finished.
	/// </summary>
	public void Init()
	{
		VarManager.Instance.RegisterVar(new ValueBox<int>(SaveKeys.MISSIONS_COMPLETED, 0));
		SaveDataManager.Instance.RegisterVar(SaveKeys.MISSIONS_COMPLETED);
		SaveDataManager.Instance.RegisterSaveEvent(SaveKeys.MISSIONS_COMPLETED);

		foreach (string worldName in _worldNames)
		{
			foreach (string suffix in _slotSuffixes)
			{
				string slot = worldName + suffix;
				VarManager.Instance.RegisterVar(new ValueBox<string>(slot, string.Empty));
				SaveDataManager.Instance.RegisterVar(slot);
				SaveDataManager.Instance.RegisterSaveEvent(slot);
				if (!EventManager.Instance.HasEventListener(slot, _HandleSlotChange))
				{
					EventManager.Instance.AddEventListener(slot, _HandleSlotChange);
				}

				Mission mission = GetMissionByVarName(slot);
				if (mission == null || _GetState(mission) == FINISHED)
				{
					_FillSlot(slot, worldName, null);
				}
				else
				{
					mission.Activate();
				}
			}
		}
	}

	public bool hasMissionsToFinish
	{
		get
		{
			foreach (Mission mission in _missions)
			{
				if (_GetState(mission) == COMPLETED)
				{
					return true;
				}
			}
			return false;
		}
	}

	public int finishedMissionCount
	{
		get { return VarManager.Instance.GetVar<int>(SaveKeys.MISSIONS_COMPLETED); }
	}

	/// <summary>
	/// The mission whose id the slot var holds, or null for an empty slot.
	/// </summary>
	public Mission GetMissionByVarName(string varName)
	{
		string id = VarManager.Instance.GetVarString(varName);
		Mission mission;
		if (id != null && _missionsById.TryGetValue(id, out mission))
		{
			return mission;
		}
		return null;
	}

	/// <summary>
	/// Collects a mission whose goals are completed.
	/// </summary>
	public void FinishMission(Mission mission)
	{
		if (_GetState(mission) == COMPLETED)
		{
			_Finish(mission);
		}
	}

	/// <summary>
	/// Finishes a mission whatever its goals say, as when it is bought.
	/// </summary>
	public void ForceFinishMission(Mission mission)
	{
		if (_GetState(mission) != FINISHED)
		{
			_Finish(mission);
		}
	}

	private void _Register(Mission mission)
	{
		_missions.Add(mission);
		_missionsById[mission.id] = mission;
		if (!_worldNames.Contains(mission.worldName))
		{
			_worldNames.Add(mission.worldName);
		}

		VarManager.Instance.RegisterVar(new ValueBox<int>(mission.id, OPEN));
		SaveDataManager.Instance.RegisterVar(mission.id);
		SaveDataManager.Instance.RegisterSaveEvent(mission.id);

		mission.Completed += _HandleMissionCompleted;
	}

	private int _GetState(Mission mission)
	{
		return VarManager.Instance.GetVar<int>(mission.id);
	}

	private void _HandleMissionCompleted(Authentication.LevelResult result)
	{
		Mission mission = (Mission)result;
		if (_GetState(mission) == OPEN)
		{
			VarManager.Instance.SetVar<int>(mission.id, COMPLETED);
			EventManager.Instance.DispatchEvent(new StarEvent(StarEvent.COMPLETED, mission));
		}
	}

	private void _HandleSlotChange(EventData e)
	{
		Mission mission = GetMissionByVarName(e.type);
		if (mission != null)
		{
			mission.Activate();
		}
	}

	private void _Finish(Mission mission)
	{
		VarManager.Instance.AddToVar<int>(SaveKeys.MISSIONS_COMPLETED, 1);
		if (mission.repeatable)
		{
			VarManager.Instance.SetVar<int>(mission.id, OPEN);
			mission.Reset();
		}
		else
		{
			VarManager.Instance.SetVar<int>(mission.id, FINISHED);
		}

		foreach (string suffix in _slotSuffixes)
		{
			string slot = mission.worldName + suffix;
			if (GetMissionByVarName(slot) == mission)
			{
				VarManager.Instance.SetVar<string>(slot, string.Empty);
				_FillSlot(slot, mission.worldName, mission);
				break;
			}
		}

		EventManager.Instance.DispatchEvent(new StarEvent(StarEvent.STAR_EARNED, mission));
	}

	/// <summary>
	/// Puts the world's next mission that is neither finished nor shown into the slot, looking
	/// after the one just finished so a repeatable mission goes to the back.
	/// </summary>
	private void _FillSlot(string slot, string worldName, Mission after)
	{
		int start = after != null ? _missions.IndexOf(after) : -1;
		Mission next = null;
		for (int i = 1; i <= _missions.Count; i++)
		{
			Mission mission = _missions[(start + i + _missions.Count) % _missions.Count];
			if (mission.worldName == worldName && _GetState(mission) != FINISHED && !_IsShown(mission, worldName))
			{
				next = mission;
				break;
			}
		}
		VarManager.Instance.SetVar<string>(slot, next != null ? next.id : string.Empty);
	}

	private bool _IsShown(Mission mission, string worldName)
	{
		foreach (string suffix in _slotSuffixes)
		{
			if (GetMissionByVarName(worldName + suffix) == mission)
			{
				return true;
			}
		}
		return false;
	}
}

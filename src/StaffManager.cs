using System.Collections;
using GameData;
using Strings;

/// <summary>
/// The wands and songs, listed by the group they were registered under. Each selection var (one
/// for wands, one for songs) names the chosen item; when it changes, the item chosen before sets
/// its selection var back to its unselected value and the new one sets its selected value.
/// </summary>
public class StaffManager : Singleton<StaffManager>
{
	private Hashtable _staffGroups = new Hashtable();
	private Hashtable _staffMap = new Hashtable();
	private ArrayList _staffList = new ArrayList();
	// selection var name -> item selected before
	private Hashtable _prevSelected = new Hashtable();

	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			foreach (string groupVarName in _prevSelected.Keys)
				Singleton<EventManager>.Instance.RemoveEventListener(groupVarName, _HandleSelectionChanged);
		}
	}

	public Hashtable staffGroups
	{
		get { return _staffGroups; }
	}

	public void RegisterStaff(StaffData staff, string group)
	{
		ArrayList list = _staffGroups[group] as ArrayList;
		if (list == null)
		{
			list = new ArrayList();
			_staffGroups[group] = list;
		}
		list.Add(staff);
		_staffList.Add(staff);
		_staffMap[staff.varName] = staff;

		if (!_prevSelected.ContainsKey(staff.groupVarName))
		{
			_prevSelected[staff.groupVarName] = null;
			Singleton<VarManager>.Instance.RegisterVar(new g.ValueBox<string>(staff.groupVarName, string.Empty));
			Singleton<SaveDataManager>.Instance.RegisterVar(staff.groupVarName);
		}
	}

	/// <summary>
	/// Call after registering. With no stored wand, the first one registered is chosen.
	/// </summary>
	public void Init()
	{
		foreach (string groupVarName in new ArrayList(_prevSelected.Keys))
		{
			if (!Singleton<EventManager>.Instance.HasEventListener(groupVarName, _HandleSelectionChanged))
				Singleton<EventManager>.Instance.AddEventListener(groupVarName, _HandleSelectionChanged);

			_HandleSelectionChanged(new EventData(groupVarName));
		}

		if (selectedStaff == null)
		{
			Singleton<VarManager>.Instance.SetVar<string>(StringTable.StaffChangedEvent(), ((StaffData)_staffList[0]).varName);
		}
	}

	public StaffData selectedStaff
	{
		get { return _GetSelected(StringTable.StaffChangedEvent()); }
	}

	private StaffData _GetSelected(string groupVarName)
	{
		return _staffMap[Singleton<VarManager>.Instance.GetVar<string>(groupVarName)] as StaffData;
	}

	private void _HandleSelectionChanged(EventData ev)
	{
		StaffData prevStaff = _prevSelected[ev.type] as StaffData;
		if (prevStaff != null && !string.IsNullOrEmpty(prevStaff.selectionVarName))
		{
			Singleton<VarManager>.Instance.SetVarGeneric(prevStaff.selectionVarName, prevStaff.unselectedValue);
		}

		StaffData curStaff = _GetSelected(ev.type);
		if (curStaff != null && !string.IsNullOrEmpty(curStaff.selectionVarName))
		{
			Singleton<VarManager>.Instance.SetVarGeneric(curStaff.selectionVarName, curStaff.selectedValue);
		}

		_prevSelected[ev.type] = curStaff;
	}
}

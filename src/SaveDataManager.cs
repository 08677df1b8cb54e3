using System.Collections.Generic;
using System.IO;
using UnityEngine;
using GameData;

/// <summary>
/// Keeps the registered variables in a save file under the persistent data path: a registered save
/// event writes them, Load reads them back into VarManager.
/// </summary>
public class SaveDataManager : Singleton<SaveDataManager>
{
	public const string SAVE_FILE_NAME = "savedata.json";

	public SaveData saveData = new SaveData();

	private List<string> _vars = new List<string>();
	private string _path;
	private bool _loading;

	public void Init()
	{
		_path = Path.Combine(Application.persistentDataPath, SAVE_FILE_NAME);
		// Managers set up before SaveEventsCommand fire save events; writing then would overwrite the save with defaults.
		_loading = true;
	}

	public void RegisterVar(string varName)
	{
		if (!_vars.Contains(varName))
		{
			_vars.Add(varName);
		}
	}

	public void RegisterSaveEvent(string eventName)
	{
		if (!Singleton<EventManager>.Instance.HasEventListener(eventName, _HandleSaveEvent))
		{
			Singleton<EventManager>.Instance.AddEventListener(eventName, _HandleSaveEvent);
		}
	}

	/// <summary>
	/// False when there is no save file or it can't be read; the variables then keep their defaults.
	/// </summary>
	public bool Load()
	{
		if (!saveData.Read(_path))
		{
			_loading = false;
			return false;
		}
		foreach (string varName in _vars)
		{
			object value;
			if (saveData.values.TryGetValue(varName, out value))
			{
				Singleton<VarManager>.Instance.SetVarGeneric(varName, value);
			}
		}
		_loading = false;
		return true;
	}

	private void _HandleSaveEvent(EventData e)
	{
		if (_loading)
		{
			return;
		}
		foreach (string varName in _vars)
		{
			object value = Singleton<VarManager>.Instance.GetVar<object>(varName);
			if (value != null)
			{
				saveData.values[varName] = value;
			}
		}
		saveData.Write(_path);
	}
}

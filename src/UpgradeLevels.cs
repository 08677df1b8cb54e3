/*
 * Lights a row of UpgradeLevel icons to match an int variable. Awake collects the child icons and
 * sorts them by name, the varName setter moves the event listener to the new variable, and
 * OnUpdateData turns on the first count icons.
 */
using UnityEngine;
using System;
using GameData;

public class UpgradeLevels : MonoBehaviour {
	private UpgradeLevel[] data;
	private string trackVarName = null;

	void Awake() {
		data = gameObject.GetComponentsInChildren<UpgradeLevel>();
		// 确保有序,定义的时候要从off_1命名
		Array.Sort(data, new UpgradeLevelComparer());
		// Together with the data check in the varName setter, this refreshes once, whichever runs
		// second.
		if (trackVarName != null)
		{
			OnUpdateData(null);
		}
	}

	void OnDestroy() {
		if (trackVarName != null && Singleton<EventManager>.exists && !string.IsNullOrEmpty(trackVarName))
		{
			Singleton<EventManager>.Instance.RemoveEventListener(trackVarName, OnUpdateData);
		}
	}

    public string varName
    {
        set
        {
            if (trackVarName != null && Singleton<EventManager>.exists)
            {
                Singleton<EventManager>.Instance.RemoveEventListener(trackVarName, OnUpdateData);
            }
            trackVarName = value;
            Singleton<EventManager>.Instance.AddEventListener(trackVarName, OnUpdateData);

            if (data != null)
            {
                OnUpdateData(null);
            }
        }
    }

    // 当前级别
    public GameObject currentLevelObject
    {
        get
        {
            int count = Singleton<VarManager>.Instance.GetVar<int>(trackVarName);
            // Level 2 gives the second icon; 0, negatives or more than the icon count give null.
            if (count > 0 && count <= data.Length)
            {
                return data[count - 1].gameObject;
            }
            else
            {
                return null;
            }
        }
    }

	private void OnUpdateData(EventData evt) {
		int count = Singleton<VarManager>.Instance.GetVar<int>(trackVarName);
		for (int i = 0; i < data.Length; i++) {
			var level = data[i];
			// E.g. count 2 with three icons turns on indices 0 and 1.
			level.IsOn = count > i;
		}
		
	}
}

using System;
using UnityEngine;

/// <summary>
/// Shows the mission in the slot varName names. When the slot has no mission any more,
/// OnNoNewMissionAvailable is raised once.
/// </summary>
public class MissionRenderer : MonoBehaviour
{
	public string varName;
	public Mission mission;

	public event Action<MissionRenderer> OnNoNewMissionAvailable;

	private bool _unavailable;

	private void Update()
	{
		if (_unavailable)
		{
			return;
		}
		mission = Singleton<MissionManager>.Instance.GetMissionByVarName(varName);
		if (mission == null)
		{
			_unavailable = true;
			if (OnNoNewMissionAvailable != null)
			{
				OnNoNewMissionAvailable(this);
			}
		}
	}
}

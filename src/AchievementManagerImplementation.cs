using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The platform side of AchievementManager: reports progress through Social and keeps the ids
/// reported.
/// </summary>
public class AchievementManagerImplementation : MonoBehaviour
{
	public List<string> reported = new List<string>();

	public void Report(string id, double progress)
	{
		reported.Add(id);
		NELogger.Log("achievement reported: " + id);
		Social.ReportProgress(id, progress, delegate(bool success) { });
	}
}

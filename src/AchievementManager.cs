/*
 * RegisterAchievement builds a LevelResult per id from its targets and subscribes to its Completed
 * event, which reports the id at full progress through the implementation; LoadProgress reports
 * those already completed. Awake creates the implementation on its own object when none is
 * assigned.
 */
using System.Collections.Generic;
using Authentication;
using UnityEngine;

/// <summary>
/// Achievements: each is met when all its targets hold, and is then reported through the
/// platform implementation. LoadProgress reports those already met.
/// </summary>
public class AchievementManager : Singleton<AchievementManager>
{
	public AchievementManagerImplementation achievementManagerImplementation;

	private Dictionary<string, LevelResult> _achievements = new Dictionary<string, LevelResult>();

	void Awake()
	{
		if (achievementManagerImplementation == null)
		{
			achievementManagerImplementation = new GameObject(typeof(AchievementManagerImplementation).Name).AddComponent<AchievementManagerImplementation>();
		}
	}

	public void Initialize()
	{
		_achievements.Clear();
	}

	public void RegisterAchievement(string id, ProgressTarget[] targets, int points, bool hidden, bool repeatable)
	{
		LevelResult achievement = new LevelResult(id, repeatable);
		// Registering an id again replaces the earlier entry.
		_achievements[id] = achievement;
		achievement.Completed += _HandleAchievementCompleted;
		foreach (ProgressTarget target in targets)
		{
			achievement.AddTarget(target);
		}
	}

	public LevelResult GetAchievement(string id)
	{
		LevelResult achievement;
		// An unknown id leaves achievement null, so null is returned.
		_achievements.TryGetValue(id, out achievement);
		return achievement;
	}

	public void LoadProgress()
	{
		foreach (LevelResult achievement in _achievements.Values)
		{
			if (achievement.isCompleted)
			{
				// Social.ReportProgress takes a percentage, so 100.0 marks it done.
				achievementManagerImplementation.Report(achievement.id, 100.0);
			}
		}
	}

	private void _HandleAchievementCompleted(LevelResult achievement)
	{
		achievementManagerImplementation.Report(achievement.id, 100.0);
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The world height leaderboards: signs in through its implementation, reports a variable's value
/// when its event fires, loads scores and keeps the last score each board accepted.
/// </summary>
public class LeaderboardManager : Singleton<LeaderboardManager>
{
	public LeaderboardImplementation leaderboardManagerImplementation;

	private IUserProfile _currentUser;
	private Dictionary<string, int> _lastSynchedScores = new Dictionary<string, int>();

	/// <summary>
	/// The signed-in user, or null while nobody is signed in.
	/// </summary>
	public IUserProfile currentUser
	{
		get { return _currentUser; }
	}

	void Awake()
	{
		if (leaderboardManagerImplementation == null)
		{
			leaderboardManagerImplementation = new GameObject(typeof(LeaderboardImplementation).Name).AddComponent<LeaderboardImplementation>();
		}
	}

	public void Initialize()
	{
		leaderboardManagerImplementation.AuthenticationResult += _HandleAuthenticationResult;
		leaderboardManagerImplementation.Authenticate();
	}

	public void RegisterLeaderboard(string leaderboardId)
	{
		if (!_lastSynchedScores.ContainsKey(leaderboardId))
		{
			_lastSynchedScores[leaderboardId] = 0;
		}
	}

	/// <summary>
	/// Each time the event fires, the variable's value is reported to the leaderboard.
	/// </summary>
	public void RegisterReportScoreEvent(string eventName, string leaderboardId, string variableName)
	{
		Singleton<EventManager>.Instance.AddEventListener(eventName, delegate(EventData e)
		{
			ReportScore(leaderboardId, (int)Singleton<VarManager>.Instance.GetVar<float>(variableName));
		});
	}

	public void ReportScore(string leaderboardId, int score)
	{
		NELogger.Log("leaderboard report: " + leaderboardId + " " + score);
		leaderboardManagerImplementation.ReportScore(leaderboardId, score, delegate(bool success)
		{
			NELogger.Log("leaderboard report " + (success ? "accepted: " : "failed: ") + leaderboardId);
			if (success)
			{
				_lastSynchedScores[leaderboardId] = score;
			}
		});
	}

	/// <summary>
	/// The callback gets the loaded scores, or null when loading failed.
	/// </summary>
	public void LoadScores(string leaderboardId, Action<LeaderboardScore[]> callback, UserScope userScope, TimeScope timeScope)
	{
		leaderboardManagerImplementation.LoadScores(leaderboardId, userScope, timeScope, delegate(IScore[] scores)
		{
			LeaderboardScore[] result = null;
			if (scores != null)
			{
				result = new LeaderboardScore[scores.Length];
				for (int i = 0; i < scores.Length; i++)
				{
					result[i] = new LeaderboardScore(scores[i].userID, scores[i].value);
				}
			}
			callback(result);
		});
	}

	public int GetLastSynchedScore(string leaderboardId)
	{
		int score;
		_lastSynchedScores.TryGetValue(leaderboardId, out score);
		return score;
	}

	private void _HandleAuthenticationResult(bool success)
	{
		_currentUser = success ? leaderboardManagerImplementation.localUser : null;
	}
}

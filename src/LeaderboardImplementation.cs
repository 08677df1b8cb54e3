using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The platform side of LeaderboardManager: signs in, reports and loads scores through Social.
/// </summary>
public class LeaderboardImplementation : MonoBehaviour
{
	public event Action<bool> AuthenticationResult;

	public bool authenticationFailed = false;

	public ILocalUser localUser
	{
		get { return Social.localUser; }
	}

	public void Authenticate()
	{
		Social.localUser.Authenticate(_HandleAuthenticated);
	}

	public void ReportScore(string leaderboardId, long score, Action<bool> callback)
	{
		Social.ReportScore(score, leaderboardId, callback);
	}

	/// <summary>
	/// Gives the loaded scores, or null when loading failed.
	/// </summary>
	public void LoadScores(string leaderboardId, UserScope userScope, TimeScope timeScope, Action<IScore[]> callback)
	{
		ILeaderboard leaderboard = Social.CreateLeaderboard();
		leaderboard.id = leaderboardId;
		leaderboard.userScope = userScope;
		leaderboard.timeScope = timeScope;
		leaderboard.LoadScores(delegate(bool success)
		{
			callback(success ? leaderboard.scores : null);
		});
	}

	private void _HandleAuthenticated(bool success)
	{
		authenticationFailed = !success;
		if (AuthenticationResult != null)
		{
			AuthenticationResult(success);
		}
	}
}

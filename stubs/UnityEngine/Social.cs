// Stand-in for Unity 4's Social API (no engine here): answers as a signed-out service would
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		static readonly LocalUser _localUser = new LocalUser();

		public static ILocalUser localUser
		{
			get { return _localUser; }
		}

		/// <summary>
		/// Reporting a score, reporting progress and signing in (below) never reach a social
		/// platform here and always call back with false; Unity hands each call to its active
		/// social platform.
		/// </summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			StandIn.Print("social: report score " + score + " to " + board + ": signed out");
			callback?.Invoke(false);
		}

		public static ILeaderboard CreateLeaderboard()
		{
			return new Leaderboard();
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			callback?.Invoke(false);
		}

		sealed class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				callback?.Invoke(false);
			}

			public string id { get { return ""; } }
		}

		// Signed out: loading fails and the board has no scores.
		sealed class Leaderboard : ILeaderboard
		{
			public string id { get; set; }
			public UserScope userScope { get; set; }
			public TimeScope timeScope { get; set; }
			public IScore[] scores { get { return new IScore[0]; } }

			public void LoadScores(Action<bool> callback)
			{
				StandIn.Print("social: load scores of " + id + ": signed out");
				callback?.Invoke(false);
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
	}

	public interface IScore
	{
		long value { get; }
		string userID { get; }
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		UserScope userScope { get; set; }
		TimeScope timeScope { get; set; }
		IScore[] scores { get; }
		void LoadScores(Action<bool> callback);
	}

	public enum UserScope
	{
		Global,
		FriendsOnly
	}

	public enum TimeScope
	{
		Today,
		Week,
		AllTime
	}
}

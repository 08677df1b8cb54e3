/*
 * Sets up leaderboards only when SettingsManager enables them. The LeaderboardManager
 * implementation is parented under the manager, the manager is initialized, and six leaderboards
 * are registered, each named by a string-table prefix followed by worldHeightLeaderboardBaseId.
 */
using Strings;

namespace App.Startup {
	public class LeaderboardInitCommand : global::G.StartupTask
	{
		//constructor:
		public LeaderboardInitCommand () : base(null, null) {}
		public override void Execute ()
		{		
			if (!Singleton<SettingsManager>.Instance.useLeaderboard)
			{
				// This is the same completion value InAppPurchaseInitCommand sends when it cannot
				// set up purchases.
				_CommandDone(StringTable.fo());
				return;
			}
		
			if (Singleton<LeaderboardManager>.exists && Singleton<LeaderboardManager>.Instance.leaderboardManagerImplementation != null)
			{
				Singleton<LeaderboardManager>.Instance.leaderboardManagerImplementation.transform.parent = Singleton<LeaderboardManager>.Instance.transform;
				
				Singleton<LeaderboardManager>.Instance.Initialize();
				
				Singleton<LeaderboardManager>.Instance.RegisterLeaderboard(StringTable.fp() + Singleton<SettingsManager>.Instance.worldHeightLeaderboardBaseId);
				Singleton<LeaderboardManager>.Instance.RegisterLeaderboard(StringTable.fq() + Singleton<SettingsManager>.Instance.worldHeightLeaderboardBaseId);
				Singleton<LeaderboardManager>.Instance.RegisterLeaderboard(StringTable.fr() + Singleton<SettingsManager>.Instance.worldHeightLeaderboardBaseId);
				Singleton<LeaderboardManager>.Instance.RegisterLeaderboard(StringTable.fs() + Singleton<SettingsManager>.Instance.worldHeightLeaderboardBaseId);
				Singleton<LeaderboardManager>.Instance.RegisterLeaderboard(StringTable.ft() + Singleton<SettingsManager>.Instance.worldHeightLeaderboardBaseId);
				Singleton<LeaderboardManager>.Instance.RegisterLeaderboard(StringTable.IK() + Singleton<SettingsManager>.Instance.worldHeightLeaderboardBaseId);
			}
			// fw is sent whenever leaderboards are enabled, even when the manager or its
			// implementation is missing and nothing was registered.
			_CommandDone(StringTable.fw());
		}
	}
}

/*
 * Registers score-reporting events for six leaderboard base ids when leaderboards are enabled and
 * a leaderboard implementation exists. The disabled case finishes early with StringAt601. Every
 * other path finishes with StringAt617, even if nothing was registered.
 */
using Strings;

namespace App.Startup
{
    public class LeaderboardReportCommand : StartupTask
    {
        public override void Execute()
        {
            if (!SettingsManager.Instance.useLeaderboard)
            {
                // Nothing to do here
                _CommandDone(StringTable.StringAt601());
                return;
            }

            if (LeaderboardManager.exists && LeaderboardManager.Instance.leaderboardManagerImplementation != null)
            {
                // These six base ids are the same strings RegisterWorldsCommand uses as world ids.
                RegisterLevelReporting(StringTable.StringAt603());
                RegisterLevelReporting(StringTable.StringAt605());
                RegisterLevelReporting(StringTable.StringAt607());
                RegisterLevelReporting(StringTable.StringAt609());
                RegisterLevelReporting(StringTable.StringAt611());

                RegisterLevelReporting(StringTable.StringAt852());
            }

            _CommandDone(StringTable.StringAt617());
        }

        /// <summary>
        /// The base id plus StringAt619 goes in as both the first and third argument. The base id
        /// plus worldHeightLeaderboardBaseId goes in as the second, the same id
        /// LeaderboardSyncAllCommand syncs.
        /// </summary>
        private void RegisterLevelReporting(string baseLeaderboardId){
            LeaderboardManager.Instance.RegisterReportScoreEvent(
                baseLeaderboardId + StringTable.StringAt619(),
                baseLeaderboardId + SettingsManager.Instance.worldHeightLeaderboardBaseId,
                baseLeaderboardId + StringTable.StringAt619());
        }
    }
}

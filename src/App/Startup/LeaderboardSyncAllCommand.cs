/*
 * Runs a score sync for six leaderboards, one per base id, and then finishes with StringAt617.
 * When leaderboards are disabled it finishes at once with StringAt601.
 */
using Strings;

namespace App.Startup {
    public class LeaderboardSyncAllCommand : StartupTask {
        public override void Execute() {

            if (!SettingsManager.Instance.useLeaderboard) {
                // Nothing to do here
                _CommandDone(StringTable.StringAt601());
                return;
            }

            // Each id is a base id plus worldHeightLeaderboardBaseId, matching the second id
            // LeaderboardReportCommand registers, and each is paired with its own variable,
            // StringAt1890 to StringAt1895. The sub-commands get no callbacks and only start score
            // loads, so this command reports done before any of their callbacks run.
            new LeaderboardScoreSyncCommand(StringTable.StringAt603() + SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1890()).Execute();
            new LeaderboardScoreSyncCommand(StringTable.StringAt605() + SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1891()).Execute();
            new LeaderboardScoreSyncCommand(StringTable.StringAt607() + SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1892()).Execute();
            new LeaderboardScoreSyncCommand(StringTable.StringAt609() + SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1893()).Execute();
            new LeaderboardScoreSyncCommand(StringTable.StringAt611() + SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1894()).Execute();

            new LeaderboardScoreSyncCommand(StringTable.StringAt852() + SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1895()).Execute();

            _CommandDone(StringTable.StringAt617());
        }
    }
}

/*
 * Pushes one locally stored variable to one leaderboard when the leaderboard lacks or trails it.
 * Execute requests friends-only, all-time scores with CallbackLoading as the callback and then
 * reports done at once without waiting. The comparison and any ReportScore call happen later,
 * inside CallbackLoading.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

using Strings;

namespace App.Startup
{
    public class LeaderboardScoreSyncCommand : StartupTask
    {
        private string _leaderboardId;
        private string _variableName;

        /// <summary>
        /// Both callbacks go to the StartupTask base. The id and variable name are kept for
        /// CallbackLoading, which runs after Execute has returned.
        /// </summary>
        public LeaderboardScoreSyncCommand(string leaderboardId, string variableName, CommandLink callbackSuccess = null, CommandLink callbackFailure = null):base(callbackSuccess, callbackFailure){
            this._leaderboardId = leaderboardId;
            this._variableName = variableName;
        }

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
                NELogger.Log(StringTable.StringAt1881() + this._leaderboardId);
                LeaderboardManager.Instance.LoadScores(_leaderboardId, CallbackLoading, UserScope.FriendsOnly, TimeScope.AllTime);
            }

            _CommandDone(StringTable.StringAt617());
        }


        private void CallbackLoading(LeaderboardScore[] scores)
        {
            NELogger.Log(StringTable.StringAt1882() + this._leaderboardId);

            NELogger.Log(StringTable.StringAt1883() + LeaderboardManager.Instance.currentUser);
            if (LeaderboardManager.Instance.currentUser != null)
            {
                int mySavedScore = LeaderboardManager.Instance.GetLastSynchedScore(_leaderboardId);
                // The float variable is truncated toward zero by the int cast, so 450.9 becomes
                // 450 before any comparison.
                int myCurrentScore = (int)VarManager.Instance.GetVar<float>(this._variableName);

                // If the current value equals the last synched score, nothing is reported.
                if (mySavedScore != myCurrentScore)
                {
                    NELogger.Log(StringTable.StringAt1884() + this._leaderboardId + StringTable.StringAt1885());
                    string currentUserId = LeaderboardManager.Instance.currentUser.id;

                    if (scores != null)
                    {
                        // find user among known user. CASHING ONLY WORKS IF WE USE FRIENDS NOT GLOBAL/GLOBALAROUNDME !
                        foreach (LeaderboardScore score in scores)
                        {
                            if (score.userId == currentUserId)
                            {
                                // Only a strictly higher local value is sent: an entry of 400
                                // against a local 450 reports 450, while an entry of 500 reports
                                // nothing. Either way the method returns once the user's entry is
                                // found.
                                if (score.score < myCurrentScore)
                                {
                                    NELogger.Log(StringTable.StringAt1886() + score.score + StringTable.StringAt1887() + myCurrentScore + StringTable.StringAt1888());
                                    LeaderboardManager.Instance.ReportScore(_leaderboardId, myCurrentScore);
                                }

                                return;
                            }
                        }

                        // This is reached only when the user has no entry among the loaded scores,
                        // so the local value is reported unconditionally. A null scores array
                        // skips reporting altogether.
                        NELogger.Log(StringTable.StringAt1889() + myCurrentScore + StringTable.StringAt1888());
                        LeaderboardManager.Instance.ReportScore(_leaderboardId, myCurrentScore);
                    }
                }
            }
        }
    }
}

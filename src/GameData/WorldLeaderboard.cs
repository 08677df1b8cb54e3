/*
 * Menu entry for one leaderboard of one world. It keeps the world ID and builds a leaderboard ID
 * by appending the leaderboard argument to the world ID, while the display name goes to the
 * G.MenuItem base.
 */
namespace GameData
{
    // 排行榜界面
    public class WorldLeaderboard : G.MenuItem
    {
        private string worldID = string.Empty;
        /// <summary>
        /// 世界ID
        /// </summary>
        public string worldId
        {
            get { return worldID; }
        }

        private string leaderID = string.Empty;
        /// <summary>
        /// 排行榜ID
        /// </summary>
        public string leaderboardId
        {
            get
            {
                return leaderID;
            }
        }

        public WorldLeaderboard(string world, string leaderboard, string leaderboardName)
            : base(leaderboardName)
        {
            worldID = world;
            // The parts are joined with no separator: world "w1" and leaderboard "dist" give
            // "w1dist".
            leaderID = world + leaderboard;

        }
    }
}

/*
 * Display-side copy of one ranking row, filled from a ServerRankEntry by RankingListDialog.
 */
using UnityEngine;

namespace App.Definitions
{
    public class RankRecord
    {
        public int rank;
        public string name;
        public int score;
        public string account;
    }
}

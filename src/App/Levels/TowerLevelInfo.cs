/*
 * Holds one tower level's coin reward, loop increase and required height, and works out the
 * required height from the tower settings each time it is read. For every level except level 0,
 * the result is the value set by SetPrevHeight plus a per-level step. So SetPrevHeight has to be
 * called before heightNeeded is read.
 */
using UnityEngine;
using G;

namespace App.Levels
{
    public class TowerLevelInfo : MenuItem
    {
        int mHeightNeeded;
        int mCoinReward;
        int mLoopIncrease;
        int mLevelNum;
        /// <summary>
        /// This is the base that the step is added to for every level except level 0, and it stays
        /// 0 until SetPrevHeight is called.
        /// </summary>
        int mPrevHeight;

        public TowerLevelInfo(string name, int levelNum, int heightNeeded, int coinReward, int loopIncrease = 0) : base(name)
        {
            mHeightNeeded = heightNeeded;
            mCoinReward = coinReward;
            mLoopIncrease = loopIncrease;

            mLevelNum = levelNum;
        }

        public int heightNeeded
        {
            get
            {
                // Recomputed on every read from the current settings, which overwrites the height
                // passed to the constructor.
                _Calculate();
                return mHeightNeeded;
            }
        }

        public int coinReward
        {
            get
            {
                return mCoinReward;
            }
        }

        public int loopIncrease
        {
            get
            {
                return mLoopIncrease;
            }
        }

        public void SetPrevHeight(int height)
        {
            mPrevHeight = height;
        }

        void _Calculate()
        {
            int[] heights = new int[]{ 
                Singleton<SettingsManager>.Instance.towerLv1, 
                Singleton<SettingsManager>.Instance.towerLv2, 
                Singleton<SettingsManager>.Instance.towerLv3, 
                Singleton<SettingsManager>.Instance.towerLv4, 
                Singleton<SettingsManager>.Instance.towerLv5, 
                Singleton<SettingsManager>.Instance.towerLv6, 
                Singleton<SettingsManager>.Instance.towerLv7, 
                Singleton<SettingsManager>.Instance.towerLv8, 
                Singleton<SettingsManager>.Instance.towerLv9, 
                Singleton<SettingsManager>.Instance.towerLv10, 
            };
            // Always 10 here, the length of the array literal above.
            int count = heights.GetLength(0);

            if (mLevelNum == 0)
            {
                mHeightNeeded = heights[0];
                return;
            }

            mHeightNeeded = mPrevHeight;

            // Levels 1 to 9 add their own table entry; for example, level 3 gives mPrevHeight +
            // towerLv4, since index 3 is the fourth entry.
            if (mLevelNum < count)
            {
                mHeightNeeded += heights[mLevelNum];
            }
            else
            {
                // Past the table the step grows linearly: level 10 gives diff 1, and level 12
                // gives diff 3, so the step is heightDiffBetweenCheckpoints + 3 *
                // heightIncPerCheckpoint.
                int diff = mLevelNum - count + 1;

                mHeightNeeded += Singleton<SettingsManager>.Instance.heightDiffBetweenCheckpoints + diff * Singleton<SettingsManager>.Instance.heightIncPerCheckpoint;
            }
        }
    }
}

/*
 * Holds read-only data for one menu entry: its index, value and coin reward are set once in the
 * constructor, and its display name comes from looking up its id in LanguageManager.
 */
using UnityEngine;
using G;

namespace App.Levels
{
    public class LevelInfo : MenuItem
    {
        public int levelIndex
        {
            get { return _levelIndex; }
        }
        public int levelValue
        {
            get { return _levelValue; }
        }

        public int coinsReward
        {
            get { return m_coinsReward; }
        }

        /// <summary>
        /// The constructor leaves these public fields at their defaults, so callers set them.
        /// </summary>
        public int startValue;
        public int brickLimit;
        public int lifeLimit;
        public float sucHeight;

        private int _levelValue;
        
        private int m_coinsReward;
        
        private int _levelIndex;

        public LevelInfo(int levelIndex, string id, int levelValue, int coinsReward) : base(id)
        {
            _levelValue = levelValue;
            m_coinsReward = coinsReward;
            _levelIndex = levelIndex;
        }


        public string GetName()
        {
            return LanguageManager.Instance.GetById(id);
        }

    }
}

/*
 * Models a world as an ordered list of levels whose progress lives in VarManager under the world's
 * id. The constructor gives each level a startValue equal to the sum of the levelValues before it,
 * so the kill count builds up across the whole world. It also registers three saved variables: the
 * completed-level counter, a kill counter and an unlock-shown flag. currentLevel and previousLevel
 * index the level list by that counter, and World.DoLevelUp applies the current level's effects
 * and coin reward through Level.DoLevelUp before it advances the counter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using App.Definitions;
using Authentication;
using G;
using g;
using Strings;


namespace App.Levels
{
    /// <summary>
    /// Targets added in the constructor become this world's unlock condition, which unlocked reads
    /// back through the inherited isCompleted.
    /// </summary>
    public class World : LevelResult
    {
        private string _houseName;
        private List<Level> _levels;
        private float _dropSpeed;
        private float _windForce;
        private int _enemyStartHeight;
        private int _enemyHeightIncreaseMin;
        private int _enemyHeightIncreaseMax;
        private int _enemyBaseLevel;
        /// <summary>
        /// Running sum of levelValue while startValues are assigned; after construction it is the
        /// world's total.
        /// </summary>
        private int _totalLevelValue = 0;
        

        public World(string id, string houseName, List<Level> levels, ProgressTarget[] effects = null, float dropSpeed = 1.5f, 
            float windForce = 1.5f, int enemyStartHeight = 19, int enemyHeightIncreaseMin = 6, int enemyHeightIncreaseMax = 9, int enemyBaseLevel = 0)
            : base(id, true)
        {
            
            _houseName = houseName;
            _levels = levels;
            _dropSpeed = dropSpeed;
            _windForce = windForce;
            _enemyStartHeight = enemyStartHeight;
            _enemyHeightIncreaseMin = enemyHeightIncreaseMin;
            _enemyHeightIncreaseMax = enemyHeightIncreaseMax;
            _enemyBaseLevel = enemyBaseLevel;
            
            if(_levels != null)
            {
                //set level start index
                foreach (Level level in _levels)
                {
                    // Each level starts where the earlier ones end: values 3, 4 and 5 give
                    // startValues 0, 3 and 7 and a totalLevelValue of 12.
                    level.startValue = _totalLevelValue;
                    _totalLevelValue += level.levelValue;
                }
            }
            
            // The int under the world id counts completed levels and starts at 0; currentLevel,
            // previousLevel and finalLevelCompleted all read it.
            VarManager.Instance.RegisterVar(new ValueBox<int>(id, 0));
            SaveDataManager.Instance.RegisterVar(id);
            SaveDataManager.Instance.RegisterSaveEvent(id);

            // Separate per-world kill counter, starting at 0, which WizardLevelManager compares
            // with the current level's startValue plus levelValue.
            VarManager.Instance.RegisterVar(new ValueBox<int>(id+Constants.EnemyKilledVarKey, 0));
            SaveDataManager.Instance.RegisterVar(id+Constants.EnemyKilledVarKey);
            SaveDataManager.Instance.RegisterSaveEvent(id+Constants.EnemyKilledVarKey);
           
            
            
            //if condition not specified, it's ready to go
            bool useRandomCondition = false;
            // Only a non-empty array sets useRandomCondition, so an empty array behaves like null.
            if(effects != null)
            {
                foreach(ProgressTarget effect in effects)
                {
                    AddTarget(effect);
                    useRandomCondition = true;
                }
            }

            // A world with no targets starts with its unlock already marked as shown; a world with
            // targets starts at false until unlockShown is set.
            VarManager.Instance.RegisterVar(new ValueBox<bool>(id + Constants.UnlockShownText, !useRandomCondition));
            SaveDataManager.Instance.RegisterVar(id + Constants.UnlockShownText);
            SaveDataManager.Instance.RegisterSaveEvent(id + Constants.UnlockShownText);
            
        }

        public string houseName
        {
            get {return _houseName;}
        }

        public float dropSpeed
        {
            get { return _dropSpeed; }
        }

        public float windForce
        {
            get { return _windForce; }
        }

        public int enemyStartHeight
        {
            get { return _enemyStartHeight;}
        }

        public int enemyHeightIncreaseMin
        {
            get { return _enemyHeightIncreaseMin;}
        }

        public int enemyHeightIncreaseMax
        {
            get { return _enemyHeightIncreaseMax;}
        }

        public int enemyBaseLevel
        {
            get { return _enemyBaseLevel; }
        }


        public int totalLevelValue
        {
            get { return _totalLevelValue; }
        }

        public int levelCount
        {
            get
            {
                // A null level list counts as zero levels, which makes finalLevelCompleted true
                // from the start.
                if (_levels == null) return 0;
                return _levels.Count;
            }
        }

        public bool finalLevelCompleted
        {
            get
            {
                // True once the counter reaches the level count, e.g. a 3-level world after the
                // third DoLevelUp moves the counter to 3.
                return VarManager.Instance.GetVar<int> (id) >= levelCount;
            }
        }

        public bool unlocked
        {
            //isCompleted is actually unlocked condition
            get {return isCompleted;}
        }

        public bool unlockShown
        {
            get { return VarManager.Instance.GetVar<bool> (id + Constants.UnlockShownText); }
            // Writes the saved flag and then dispatches WORLD_UNLOCK_SHOWN with this world, even
            // when the value does not change.
            set
            {
                VarManager.Instance.SetVar<bool> (id + Constants.UnlockShownText, value); 
                EventManager.Instance.DispatchEvent (new GameEvent (GameEvent.WORLD_UNLOCK_SHOWN, this));
            }
        }

        private Level _GetLevel( int index )
        {
            // Returns null instead of throwing for a null list or an index outside it.
            if(_levels != null && index >= 0 && index < _levels.Count)
            {
                return _levels[index];
            }

            return null;
        }

        public string GetName()
        {
            return LanguageManager.Instance.GetById( id );
        }

        public Level previousLevel
        {
            get
            {
                // The level just completed; with the counter at 0 the index is -1 and the result
                // is null.
                int levelIndex = VarManager.Instance.GetVar<int>( id ) - 1;
                return _GetLevel( levelIndex );
            }
        }
        
        public Level currentLevel
        {
            get
            {
                // After every level is done the counter equals the level count and this returns
                // null.
                int levelIndex = VarManager.Instance.GetVar<int>( id );
                return _GetLevel( levelIndex );
            }
        }

        public void DoLevelUp()
        {
            // Order matters: currentLevel is read before the counter is incremented, so the level
            // being finished gets its effects and reward, and swapping the steps would reward the
            // level after it.
            EventManager.Instance.DispatchEvent (new GameEvent (GameEvent.WORLD_LEVEL_COMPLETED, null));
            currentLevel.DoLevelUp();
            VarManager.Instance.AddToVar<int>(id, 1);
        }
    }

    /// <summary>
    /// One step of a world: how far the world's kill counter must grow (levelValue), its coin
    /// reward, and optional effects applied on completion.
    /// </summary>
    public class Level : MenuItem
    {
        private int _levelValue;
        private int _coinsReward;
        private List<LevelEffect> _effects;

        /// <summary>
        /// Assigned by the World constructor as the sum of the earlier levels' values.
        /// </summary>
        public int startValue;

        public Level(string id, int levelValue, int coinsReward, List<LevelEffect> effects = null) : base(id)
        {
            _levelValue = levelValue;
            _effects = effects;
            _coinsReward = coinsReward;
        }

        public int levelValue
        {
            get { return _levelValue; }
        }

        public int coinsReward
        {
            get { return _coinsReward; }
        }

        public List<LevelEffect> effects
        {
            get { return _effects; }
        }

        public void DoLevelUp()
        {
            if(_effects != null)
            {
                // Each effect is pushed to its target value; a null list skips this step.
                foreach (LevelEffect effect in _effects)
                {
                    effect.SetToTarget();
                }
            }

            // The reward is added to two VarManager counters keyed by StringTable entries; the
            // second counter's new value is logged with the change and then posted through
            // HttpBusiness.
            VarManager.Instance.AddToVar<int>(StringTable.PH(), coinsReward);
            VarManager.Instance.AddToVar<int>(StringTable.Pg(), coinsReward);
            LogUtil.Instance.SaveGoldChangeInfo(StringTable.aDq(), coinsReward, VarManager.Instance.GetVar<int>(StringTable.Pg()));
            HttpBusiness.Instance.PostGoldChangeInfo();
        }

        public string GetName()
        {
            return LanguageManager.Instance.GetById(id);
        }
    }

}

/*
 * Decides when and which enemy event appears during a run, and tracks the events it spawns. Tower
 * height updates drive it. Outside task games, floor ranges and height settings from
 * SettingsManager pick an enemy type list; task games compare the height against a stored
 * threshold variable. Both paths then draw an enemy from a candidate pool and instantiate its
 * event prefab. Each spawned InGameEvent reports back: OnEnemyMovedOut sets the next threshold,
 * and OnEventDone drops the event from the active lists. Init must be called to subscribe to game
 * events, and start, end and game-over events reset state or clear events.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using App.Definitions;
using Game.Progression;

public class EnemyManager : Singleton<EnemyManager>
{
    /// <summary>
    /// Built lazily by _enemies. It holds one UnlockableVar per key of enemyTypeDict, and list
    /// positions are the numeric enemy ids used elsewhere.
    /// </summary>
    ArrayList enemyCache;
    UnlockableVar firstEnemyVar = null;
    /// <summary>
    /// Set by _Init when firstEnemyVar exists and its counter variable is still 0. While true,
    /// _GenerateEnemyList may put that enemy alone in the pool.
    /// </summary>
    bool firstEnemyFlow;
    int spawnCount = 0;
    InGameEvent activeEvent = null;
    /// <summary>
    /// A ';'-separated list of indexes into _enemies, stored by the trigger checks and read by
    /// _GenerateEnemyList while the spawn runs.
    /// </summary>
    string levelEnemyTypes = null;
    /// <summary>
    /// Floor of the last overshoot trigger. Any other current floor resets enemyLevel, so that
    /// floor can trigger again.
    /// </summary>
    int lastFloor = 0;

    /// <summary>
    /// Level reached on lastFloor. It decides which checkpoint range may still trigger and which
    /// cast height _GetCastLocation uses.
    /// </summary>
    EnemyLevel enemyLevel = EnemyLevel.ENEMY_LEVEL_NONE;

    /// <summary>
    /// Enemies grouped by type, read only by the unlock queries getEnemyUnlockedById and
    /// getHeighestUnlockValue.
    /// </summary>
    Dictionary<string, ArrayList> registeredEnemies = new Dictionary<string, ArrayList>();
    Dictionary<string, int> enemyTypeCache = new Dictionary<string, int>();
    string taskEnemyType = string.Empty;

    /// <summary>
    /// Pool drawn from by _GetEnemyForTheLevel. Each pick is removed, and _GenerateEnemyList
    /// refills it only when it is null or empty.
    /// </summary>
    ArrayList candidateEnemies = new ArrayList();
    /// <summary>
    /// Kept in step with activeEvents: each spawn adds its enemy and its event, and
    /// _RemoveCurrentEnemy removes both.
    /// </summary>
    ArrayList activeEnemies = new ArrayList();
    ArrayList activeEvents = new ArrayList();

    /// <summary>
    /// Fills on first read with six string keys mapped to 0 through 5 in insertion order.
    /// TriggerEnemyForSpecialTower turns a key into an index into _enemies through this map.
    /// </summary>
    Dictionary<string, int> enemyTypeDict
    {
        get
        {
            if (enemyTypeCache.Count <= 0)
            {
                int i = 0;
                enemyTypeCache.Add (Strings.StringTable.If(), i++);
                enemyTypeCache.Add (Strings.StringTable.IG(), i++);
                enemyTypeCache.Add (Strings.StringTable.IH(), i++);
                enemyTypeCache.Add (Strings.StringTable.II(), i++);
                enemyTypeCache.Add (Strings.StringTable.IJ(), i++);
                enemyTypeCache.Add (Strings.StringTable.ll(), i++);
            }
            return enemyTypeCache;
        }

    }

    ArrayList _enemies
    {
        get
        {
            if (enemyCache == null)
            {
                enemyCache = new ArrayList();

                foreach (var pair in enemyTypeDict)
                {
                    enemyCache.Add(new UnlockableVar(pair.Key, null));
                }
            }

            return enemyCache;
        }
    }

    public ArrayList enemies
    {
        get
        {
            return _enemies;
        }
    }

    /// <summary>
    /// Keeps the manager alive across scene loads.
    /// </summary>
    void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    /// <summary>
    /// Subscribes to five game events and resets run state. OnDestroy removes the same five
    /// handlers.
    /// </summary>
    public void Init()
    {
        Singleton<EventManager>.Instance.AddEventListener(Strings.StringTable.fk(), _OnTowerHeightUpdated);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.GAME_OVER, _OnGameOver);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, _OnEndGame);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, _OnStartGame);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_REACHED, _OnCheckpointReached);
        _Init();
    }

    void OnDestroy()
    {
        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(Strings.StringTable.fk(), _OnTowerHeightUpdated);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.GAME_OVER, _OnGameOver);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, _OnEndGame);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, _OnStartGame);
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_REACHED, _OnCheckpointReached);
        }
        _CleanUpEvents();
    }

    /// <summary>
    /// Creates the type's list on first use. The same enemy can be added more than once, since
    /// there is no duplicate check.
    /// </summary>
    public void RegisterEnemy (string enemyType, UnlockableVar enemy)
    {
        if (!registeredEnemies.ContainsKey(enemyType))
        {
            registeredEnemies[enemyType] = new ArrayList ();
        }

        registeredEnemies[enemyType].Add (enemy);
    }

    void _CleanUpEvents ()
    {
        // Iterate a copy, because _RemoveCurrentEnemy removes each event from activeEvents inside
        // the loop.
        var tempList = activeEvents.Clone() as ArrayList;

        foreach (InGameEvent e in tempList)
        {
            if (e != null)
            {
                e.Cleanup(false);
                _RemoveCurrentEnemy(e);
            }
        }

        // Fresh lists also drop any null entries that the loop skipped.
        activeEvents = new ArrayList ();
        activeEnemies = new ArrayList ();
    }

    void _OnStartGame (G.EventData evt)
    {
        _Init ();
    }

    void _OnEndGame (G.EventData evt)
    {
        _CleanUpEvents();
        _Init();
    }

    void _OnGameOver (G.EventData evt)
    {
        // Game over only clears events; run state is reset by the next start or end event.
        _CleanUpEvents();
    }

    void _Init()
    {
        // Null makes _GenerateEnemyList rebuild the pool on the next pick.
        candidateEnemies = null;
        spawnCount = 0;
        activeEvent = null;
        firstEnemyFlow = firstEnemyVar != null && Singleton<VarManager>.Instance.GetVar<float>(firstEnemyVar.id + Strings.StringTable.zn()) == 0;
        levelEnemyTypes = null;
        lastFloor = 0;
        enemyLevel = EnemyLevel.ENEMY_LEVEL_NONE;

        // Task games spawn once the height variable reaches this threshold variable, which starts
        // at wizardStartHeight.
        Singleton<VarManager>.Instance.SetVar<float>(Strings.StringTable.qx(), Singleton<SettingsManager>.Instance.wizardStartHeight);
    }
    
    void _OnTowerHeightUpdated(G.EventData evt)
    {
        // No height-triggered enemies on special tower levels.
        if (Singleton<SpecialTowerLevelManager>.Instance.levelType != SpecialTowerLevelType.NoSpecial)
        {
            return ;
        }

        if (Singleton<GameManager>.Instance.gameType != GameType.TASK)
        {
            // Check if enemy should be triggered due to floor overshoot
            if (null != (levelEnemyTypes = _GetLevelEnemyForOvershoot()) )
            {
                // The check above stored its type list in levelEnemyTypes and set enemyLevel. The
                // spawn uses that list and the cast height for that level.
                _CreateEnemyForSpell();
            }
        }
        else
        {
            if (null != (levelEnemyTypes = _GetLevelEnemyForTask()) )
            {
                // The cast height is the current threshold plus wizardCastHeight, read before the
                // threshold is overwritten below.
                float ht = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.qx());

                ht += Singleton<SettingsManager>.Instance.wizardCastHeight;

                // Ensure we don't trigger additional tower-height-triggered events
                Singleton<VarManager>.Instance.SetVar<float>(Strings.StringTable.qx(), 1e8f);

                // The threshold stays at 1e8 until _OnEnemyMovedOut sets a new one or _Init resets
                // it.
                _CreateEnemyForTask(ht);
            }
        }
    }

    bool _IsFloorInBounds (int floor, int start, int end)
    {
        // Inclusive at both ends, so a range of 5 to 5 accepts floor 5.
        return  floor >= start && floor <= end;
    }

    /// <summary>
    /// Gives taskEnemyType and sets enemyLevel to 1 once the height variable reaches the threshold
    /// variable. Returns null while the state, an active event or a reward stage blocks it.
    /// </summary>
    string _GetLevelEnemyForTask ()
    {
        // Do no trigger new event if there's an event active
        if (Singleton<StateManager>.Instance.state != Strings.StringTable.SN() || activeEvents.Count != 0 || Singleton<RewardStage>.Instance.inStage)
        {
            return null;
        }

        // String empty = no enemy
        if (taskEnemyType == string.Empty)
        {
            return null;
        }

        float tmpHeight = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.fk());
        float tmpCriterion = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.qx());

        // Do not trigger if tower height is still too short
        if (tmpHeight < tmpCriterion)
        {
            return null;
        }
        else
        {
            enemyLevel = EnemyLevel.ENEMY_LEVEL_1;
            return taskEnemyType;
        }
    }

    /// <summary>
    /// Returns an enemy type list when the current floor lies in a checkpoint range and the height
    /// variable reaches a criterion derived from that floor's height span. Otherwise returns null.
    /// </summary>
    string _GetLevelEnemyForOvershoot ()
    {
        // Do no trigger new event if there's an event active
        if (Singleton<StateManager>.Instance.state != Strings.StringTable.SN() || activeEvents.Count != 0 || Singleton<RewardStage>.Instance.inStage)
        {
            return null;
        }

        int curFloor = Singleton<VarManager>.Instance.GetVar<int>(Strings.StringTable.Qr());

        if (!_IsFloorInBounds(curFloor, Singleton<SettingsManager>.Instance.enemyStartCheckpoint1, Singleton<SettingsManager>.Instance.enemyEndCheckpoint1) &&
            !_IsFloorInBounds(curFloor, Singleton<SettingsManager>.Instance.enemyStartCheckpoint2, Singleton<SettingsManager>.Instance.enemyEndCheckpoint2))
        {
            return null;
        }
        
        // Reset enemy level if the floor changed
        if (curFloor != lastFloor)
        {
            enemyLevel = EnemyLevel.ENEMY_LEVEL_NONE;
        }

        float criterionTmp = 0;
        string levelEnemyType = null;
        EnemyLevel enemyLevelTmp = EnemyLevel.ENEMY_LEVEL_NONE;

        // Range 2 may trigger only while no level is set on this floor, and range 1 only while the
        // level is not 1. On a floor in just one range, that range triggers at most once. On a
        // floor in both ranges, level 2 can trigger first and level 1 afterwards.
        if (_IsFloorInBounds(curFloor, Singleton<SettingsManager>.Instance.enemyStartCheckpoint2, Singleton<SettingsManager>.Instance.enemyEndCheckpoint2) &&
             enemyLevel == EnemyLevel.ENEMY_LEVEL_NONE)
        {
            criterionTmp = _GetCriterionFromFloor(Singleton<SettingsManager>.Instance.enemySpawnHeight2, curFloor);
            levelEnemyType = Singleton<SettingsManager>.Instance.enemyType2;
            enemyLevelTmp = EnemyLevel.ENEMY_LEVEL_2;
        }
        else if (_IsFloorInBounds(curFloor, Singleton<SettingsManager>.Instance.enemyStartCheckpoint1, Singleton<SettingsManager>.Instance.enemyEndCheckpoint1) &&
                  enemyLevel != EnemyLevel.ENEMY_LEVEL_1)
        {
            criterionTmp = _GetCriterionFromFloor(Singleton<SettingsManager>.Instance.enemySpawnHeight1, curFloor);
            levelEnemyType = Singleton<SettingsManager>.Instance.enemyType1;
            enemyLevelTmp = EnemyLevel.ENEMY_LEVEL_1;
        }
        else
        {
            return null;
        }

        float tmpHeight = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.fk());
        float tmpCriterion = criterionTmp;

        // A height equal to the criterion already triggers. Recording the level and floor stops
        // the same range from firing again on this floor.
        if (tmpHeight >= tmpCriterion)
        {
            NELogger.Log ( Strings.StringTable.zO() + curFloor + Strings.StringTable.zo() + levelEnemyType + Strings.StringTable.zP() +
                        tmpHeight + Strings.StringTable.zp() + tmpCriterion);

            enemyLevel = enemyLevelTmp;
            lastFloor = curFloor;

            return levelEnemyType;
        }

        return null;
    }

    /// <summary>
    /// Interpolates within the current floor's span. With previous height 100, current height 300
    /// and a setting of "0.5;10", the result is 100 + 200 * 0.5 + 10 = 210.
    /// </summary>
    float _GetCriterionFromFloor (string heightSetting, int floor)
    {
        float startRatio = 0;
        float startOffset = 0;

        float currentHeight = Singleton<TowerLevelManager>.Instance.GetCurrentHeightNeeded();
        float previousHeight = Singleton<TowerLevelManager>.Instance.GetPreviousHeightNeeded();

        _GetRatioAndOffset (heightSetting, ref startRatio, ref startOffset);

        return  previousHeight + (currentHeight - previousHeight) * startRatio + startOffset;
    }

    /// <summary>
    /// Expects "ratio;offset". With fewer than two non-empty parts it logs an error and leaves both
    /// refs unchanged; float.Parse throws on non-numeric parts. Parts after the second are ignored.
    /// </summary>
    void _GetRatioAndOffset (string input, ref float ratio, ref float offset)
    {
        string[] results = input.Split(new char [] { ';' });

        if (results.Length < 2 ||
            results[0] == null || results[0].Length == 0 ||
            results[1] == null || results[1].Length == 0 )
        {
            NELogger.LogError(Strings.StringTable.zQ());
            return ;
        }

        ratio = float.Parse(results[0], CultureInfo.InvariantCulture);
        offset = float.Parse(results[1], CultureInfo.InvariantCulture);
    }
    
    float _GetCastLocation ()
    {
        float ht = 0;

        // Any level other than 1, NONE included, uses the level 2 cast height setting.
        if (enemyLevel == EnemyLevel.ENEMY_LEVEL_1)
        {
            ht = _GetCriterionFromFloor(Singleton<SettingsManager>.Instance.enemyCastHeight1,
                                        Singleton<VarManager>.Instance.GetVar<int>(Strings.StringTable.Qr()) );
        }
        else
        {
            ht = _GetCriterionFromFloor(Singleton<SettingsManager>.Instance.enemyCastHeight2,
                                        Singleton<VarManager>.Instance.GetVar<int>(Strings.StringTable.Qr()) );
        }

        return ht;
    }

    /// <summary>
    /// Does nothing while an event is current or when the pool yields no enemy. spawnCount counts
    /// only actual spawns.
    /// </summary>
    void _CreateEnemyForTask (float castHeight)
    {
        if (activeEvent != null)
        {
            return ;
        }
        
        UnlockableVar e = _GetEnemyForTheLevel();
        
        if (e == null)
        {
            return ;
        }

        spawnCount++;

        _CreateEventForEnemy(e, castHeight);
    }

    void _CreateEnemyForSpell ()
    {
        _CreateEnemyForTask(_GetCastLocation());
    }

    /// <summary>
    /// The prefab name is the enemy id plus a fixed suffix. Height and enemy are set before Init,
    /// and the handlers subscribed here are the ones _RemoveCurrentEnemy later detaches.
    /// </summary>
    void _CreateEventForEnemy(UnlockableVar enemy, float eventHeight)
    {
        GameObject go = Singleton<ResourceManager>.Instance.InstantiateByName(enemy.id + Strings.StringTable.zq());
        InGameEvent ievent = go.GetComponent<InGameEvent>();
        ievent.OnEventDone += _OnEventDone;
        ievent.OnEnemyMovedOut += _OnEnemyMovedOut;
        ievent.eventHeight = eventHeight;
        ievent.enemy = enemy;
        ievent.Init();

        activeEnemies.Add(enemy);
        activeEvents.Add(ievent);
        
        activeEvent = ievent;
    }

    void _CreateEventForEnemyInitForce (UnlockableVar enemy)
    {
        _CreateEventForEnemy (enemy, _GetCastLocation());
    }

    // Find the most eligible enemy
    UnlockableVar _GetEnemyForTheLevel()
    {
        // Makes sure the pool has entries before picking.
        _GenerateEnemyList();

        UnlockableVar enemy = null;

        // Always make sure they encounter the initial enemy first
        ArrayList tmpEnemies = candidateEnemies.Clone() as ArrayList;

        // The first candidate whose boolean variable, keyed by its id, is false wins outright and
        // leaves the pool, skipping the weighting.
        foreach (UnlockableVar e in tmpEnemies)
        {
            if (!Singleton<VarManager>.Instance.GetVar<bool>(e.id + Strings.StringTable.ZZ()))
            {
                candidateEnemies.Remove(e);
                return e;
            }
        }

        // Sum all play times
        int playTimes = 0;
        foreach (UnlockableVar e in tmpEnemies)
        {
            int count = (int)Singleton<VarManager>.Instance.GetVar<float>(e.id + Strings.StringTable.zn());
            playTimes += count;
        }

        // The +1 keeps each weight at least 1, even for the enemy with the largest count.
        playTimes += 1;

        int sumWeight = 0;
        var weightArray = new ArrayList ();

        foreach (UnlockableVar e in tmpEnemies)
        {
            int count = (int)Singleton<VarManager>.Instance.GetVar<float>(e.id + Strings.StringTable.zn());

            EnemyChanceStruct ec;
            
            // Enemies played less get more weight. Counts 2, 0 and 1 give playTimes 4 and weights
            // 2, 4 and 3, summing to 9.
            ec.chance = playTimes - count;
            ec.enemy = e;
            
            weightArray.Add (ec);

            sumWeight += ec.chance;
        }

        // Integer Random.Range excludes the upper bound, so rand is 0 to 8. With running sums 2, 6
        // and 9, values 0-2 pick the first enemy, 3-6 the second and 7-8 the third. An empty pool
        // gives sum 0 and a null result.
        int rand = Random.Range(0, sumWeight);
        int chanceSum = 0;

        foreach (EnemyChanceStruct ec in weightArray)
        {
            chanceSum += ec.chance;

            if (rand <= chanceSum)
            {
                enemy = ec.enemy;
                break;
            }
        }

        if (enemy != null)
        {
            candidateEnemies.Remove(enemy);
        }

        return enemy;
    }

    /// <summary>
    /// Rebuilds only a null or empty pool. If the first-enemy flow is on and that enemy's second
    /// counter variable is 0, the pool is just that enemy; otherwise the pool comes from
    /// levelEnemyTypes.
    /// </summary>
    void _GenerateEnemyList()
    {
        if (candidateEnemies != null && candidateEnemies.Count > 0)
        {
            return ;
        }
        
        candidateEnemies = new ArrayList ();

        if (firstEnemyVar != null && firstEnemyFlow && Singleton<VarManager>.Instance.GetVar<int>(firstEnemyVar.id + Strings.StringTable.zR()) == 0)
        {
            candidateEnemies.Add(firstEnemyVar);
        }

        if (candidateEnemies.Count == 0 && levelEnemyTypes != null)
        {
            string initEnemy = Singleton<VarManager>.Instance.GetVar<string>(Strings.StringTable.Qj());

            // For "0;3" the pool gets _enemies[0] and _enemies[3]. Empty parts are skipped,
            // out-of-range indexes and the enemy whose id equals the string variable are left out,
            // and int.Parse throws on non-numeric parts.
            string[] enemyList = levelEnemyTypes.Split( new char [] { ';' } );

            for (int i = 0, n = enemyList.GetLength(0); i < n; i++)
            {
                if (enemyList[i] == null || enemyList[i].Length == 0)
                {
                    continue;
                }

                int id = int.Parse (enemyList[i]);

                if ( id < _enemies.Count && id >= 0 &&
                    (_enemies[id] as UnlockableVar).id != initEnemy)
                {
                    candidateEnemies.Add(_enemies[id]);
                }
            }
        }
    }

    bool _IsEnemyActive(string enemyId)
    {
        foreach (UnlockableVar e in activeEnemies)
        {
            if (e.id == enemyId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The event stays in activeEvents until it reports done, so the trigger checks stay blocked.
    /// Only activeEvent is cleared here.
    /// </summary>
    void _OnEnemyMovedOut (InGameEvent sender)
    {
        sender.OnEnemyMovedOut -= _OnEnemyMovedOut;

        activeEvent = null;

        float tmpHt = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.fk());
        float tmpRand1 = 300;
        float tmpRand2 = 400;

        // wizardSpawnInterval holds "min;max", and if it is malformed 300 and 400 remain. For
        // example, height 1000 with "200;500" sets the next threshold between 1200 and 1500.
        _GetRatioAndOffset (Singleton<SettingsManager>.Instance.wizardSpawnInterval, ref tmpRand1, ref tmpRand2);

        tmpHt += Random.Range (tmpRand1, tmpRand2);

        NELogger.Log (Strings.StringTable.zr() + tmpHt);
        
        Singleton<VarManager>.Instance.SetVar<float>(Strings.StringTable.qx(), tmpHt);

        Singleton<VarManager>.Instance.SetVar<bool>(Strings.StringTable.Rj(), false);    // 术士不出现
    }

    void _OnCheckpointReached (G.EventData evt)
    {
        // Calls Block on each active event through a copy of the list, only once _enemies has been
        // built.
        if (HasActiveEnemies() && enemyCache != null)
        {
            var tempList = activeEvents.Clone() as ArrayList;
            
            foreach (InGameEvent e in tempList)
            {
                if (e != null)
                {
                    e.Block();
                }
            }
        }
    }
    
    /// <summary>
    /// _RemoveCurrentEnemy detaches and untracks the event. activeEvent is cleared only when it is
    /// this event.
    /// </summary>
    void _OnEventDone (InGameEvent sender)
    {
        _RemoveCurrentEnemy(sender);

        if (sender.gameObject != null)
        {
            UnityEngine.Object.Destroy ( sender.gameObject );
        }

        if (activeEvent == sender)
        {
            activeEvent = null;
        }
    }

    /// <summary>
    /// Detaching both handlers stops a destroyed event from calling back into the manager.
    /// </summary>
    void _RemoveCurrentEnemy (InGameEvent sender)
    {
        sender.OnEventDone -= _OnEventDone;
        sender.OnEnemyMovedOut -= _OnEnemyMovedOut;

        if (sender.gameObject != null)
        {
            UnityEngine.Object.Destroy (sender.gameObject);
        }

        activeEvents.Remove (sender);
        activeEnemies.Remove (sender.enemy);
    }

    public bool HasActiveEnemies ()
    {
        return activeEnemies != null && activeEnemies.Count > 0;
    }

    public UnlockableVar firstEnemy
    {
        get
        {
            return firstEnemyVar;
        }
        set
        {
            firstEnemyVar = value;
        }
    }

    public bool inFirstEnemyFlow
    {
        get
        {
            return firstEnemyFlow;
        }
    }

    /// <summary>
    /// Searches every registered group; the first enemy with this id decides. Returns false when
    /// none matches.
    /// </summary>
    public bool getEnemyUnlockedById(string enemyName)
    {
        foreach (ArrayList currentEnemies in registeredEnemies.Values)
        {
            foreach (UnlockableVar enemy in currentEnemies)
            {
                if (enemy.id == enemyName)
                {
                    return enemy.unlocked;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the largest unlockVarValue among registered enemies with this unlockVarName, or 0
    /// when none match or none exceed 0.
    /// </summary>
    public int getHeighestUnlockValue(string unlockKey)
    {
        int resultValue = 0;
        
        foreach(ArrayList currentEnemies in registeredEnemies.Values)
        {
            
            foreach(UnlockableVar enemy in currentEnemies)
            {   
                
                if (enemy.unlockVarName == unlockKey && enemy.unlockVarValue > resultValue)
                {
                    resultValue = enemy.unlockVarValue;
                }
            }
        }
        return resultValue;
    }

    public InGameEvent currentEnemy
    {
        get
        {
            return activeEvent;
        }
    }
    
    /// <summary>
    /// Same blocking as a checkpoint: Block on each active event, iterating a copy.
    /// </summary>
    public void BlockEnermy()
    {
        if (HasActiveEnemies() && enemyCache != null)
        {
            var tempList = activeEvents.Clone() as ArrayList;

            foreach (InGameEvent e in tempList)
            {
                if (e != null)
                {
                    e.Block();
                }
            }
        }
    }

    /// <summary>
    /// Spawns the named enemy at the current height with spell casting forbidden. enemyId must be a
    /// key of enemyTypeDict or the lookup throws KeyNotFoundException. Setting lastFloor one above
    /// the current floor makes the next overshoot check see a floor change.
    /// </summary>
    public void TriggerEnemyForSpecialTower(string enemyId)
    {
        enemyLevel = EnemyLevel.ENEMY_LEVEL_1;
        lastFloor = Singleton<VarManager>.Instance.GetVar<int>(Strings.StringTable.Qr()) + 1;
        levelEnemyTypes = enemyId;

        _CreateEventForEnemyForce (enemyTypeDict[enemyId]).ForbidCastSpell();
    }
    
    InGameEvent _CreateEventForEnemyForce (int enemyId, float eventHeight = -1, int eventType = 0)
    {
        // -1 means the current value of the height variable.
        if (eventHeight == -1)
        {
            eventHeight = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.fk());
        }

        // Unlike _CreateEnemyForTask, this spawns even when an event is already current, and it
        // leaves spawnCount and the pool untouched.
        UnlockableVar enemy = _enemies[enemyId] as UnlockableVar;

        GameObject go = Singleton<ResourceManager>.Instance.InstantiateByName(enemy.id + Strings.StringTable.zq());
        InGameEvent ievent = go.GetComponent<InGameEvent>();

        ievent.OnEventDone += _OnEventDone;
        ievent.OnEnemyMovedOut += _OnEnemyMovedOut;

        ievent.eventHeight = eventHeight;
        ievent.enemy = enemy;

        ievent.Init(eventType);

        activeEnemies.Add(enemy);
        activeEvents.Add(ievent);

        activeEvent = ievent;

        return ievent;
    }

    #region regionId Cheats
    
    public void TriggerEnemyForTask(int id, int eventType, float eventHeight)
    {
        // Skips the enemy whose id equals this string variable, the same exclusion
        // _GenerateEnemyList applies. id must be a valid index into enemies.
        string initEnemy = Singleton<VarManager>.Instance.GetVar<string>(Strings.StringTable.Qj());

        if ((enemies[id] as UnlockableVar).id == initEnemy)
        {
            return;
        }

        _CreateEventForEnemyForce(id, eventHeight, eventType);
    }
    
    #endregion

}

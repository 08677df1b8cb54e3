/*
 * Tracks which tower checkpoint the player is on, stored as the TOWER_LEVEL var, and turns
 * progress events into level-ups. Levels added through AddTowerLevel are used first, and indexes
 * past them are generated on demand from the last added level and cached. On each PROGRESS event
 * the current progress is compared with the current level's heightNeeded; a level-up advances
 * TOWER_LEVEL, freezes bricks and refreshes PROGRESS_NEEDED and the special level state. While a
 * tutorial runs with checkpoints disabled, level-ups are suppressed and the goal is pushed out of
 * reach.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using App.Levels;
using Game.Progression;
using Strings;
using g;
using App.Definitions;
using G;

public class TowerLevelManager : Singleton<TowerLevelManager>
{
	private GameObject character;
	private Hashtable dynamicTowerLevels;
	private List<TowerLevelInfo> towerLevels = new List<TowerLevelInfo>();
	private void Awake()
	{
		// Persists across scene loads, so the listeners registered next stay active until
		// OnDestroy removes them.
		DontDestroyOnLoad(this.transform.gameObject);
		
		_AddEventListeners();
		
		character = GameObject.Find("BrickWizard");
		
		dynamicTowerLevels = new Hashtable();
	}
	
	private void OnDestroy()
	{
		_RemoveEventListeners();
	}
	
	private void _AddEventListeners()
	{
		Singleton<EventManager>.Instance.AddEventListener(UIVarNames.PROGRESS, _LevelUp);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.TUTORIAL_COMPLETE, _EnableAllCheckpoints);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, _ResetLevel);
	}
	
	private void _RemoveEventListeners()
	{
		// Guarded so OnDestroy does not touch an EventManager that no longer exists.
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(UIVarNames.PROGRESS, _LevelUp);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.TUTORIAL_COMPLETE, _EnableAllCheckpoints);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, _ResetLevel);
		}
	}
	
	public void AddTowerLevel(TowerLevelInfo tw)
	{
		towerLevels.Add(tw);
	}
	
	public void OnLevelUp(float height)
	{
		_LevelUp(height);
	}
	
	public void Reset()
	{
		// Index 0 makes _currentLevel the first added level and _prevLevel null.
		Singleton<VarManager>.Instance.SetVar(VarNames.TOWER_LEVEL, 0);
	}
	
	private void _ResetLevel(EventData p)
	{
		_UpdateSpecialState();
	}
	
	public GameObject GetCharacter()
	{
		return character;
	}
	
	private void _EnableAllCheckpoints(EventData p)
	{
		_UpdateHeightNeeded();
	}
	
	private void _UpdateSpecialState()
	{
		if (_prevLevel != null && !Singleton<TutorialsManager>.Instance.hasActiveTutorial)
		{
			Singleton<SpecialTowerLevelManager>.Instance.EndSpecialState();
		}
		
		// update checkpoints
		if (Singleton<StateManager>.Instance.state == StateNames.bricks_tutorial && Singleton<TutorialsManager>.Instance.hasActiveTutorial && !Singleton<TutorialsManager>.Instance.currentTutorial.checkpointsEnabled)
		{
			// While checkpoints are off, the goal is set to 9999 and _LevelUp returns early in the
			// same case; TUTORIAL_COMPLETE later replaces it with the real height.
			Singleton<VarManager>.Instance.SetVar(UIVarNames.PROGRESS_NEEDED, 9999f);
		}
		else
		{
			_UpdateHeightNeeded();
		}
		
		// enter special state if our new level is special
		if (_currentLevel != null && !Singleton<TutorialsManager>.Instance.hasActiveTutorial)
		{
			Singleton<SpecialTowerLevelManager>.Instance.StartSpecialState(Singleton<VarManager>.Instance.GetVar<int>(VarNames.TOWER_LEVEL) + 1);
		}
	}
	
	private void _UpdateHeightNeeded()
	{
		if (_currentLevel != null)
		{
			Singleton<VarManager>.Instance.SetVar<float>(UIVarNames.PROGRESS_NEEDED, _currentLevel.heightNeeded);
		}
		else
		{
			Singleton<VarManager>.Instance.SetVar(UIVarNames.PROGRESS_NEEDED, 0.0f);
		}
	}
	
	private void _LevelUp(EventData p)
	{
		if (Singleton<StateManager>.Instance.state == StateNames.bricks_tutorial && Singleton<TutorialsManager>.Instance.hasActiveTutorial && !Singleton<TutorialsManager>.Instance.currentTutorial.checkpointsEnabled) 
		{
			return;
		}

		if (_currentLevel == null || NETools.IsNotPlayingGame())
		{
			return;
		}

		TowerLevelInfo level = _currentLevel;
		float curHeightNeeded = level.heightNeeded;
		// BrickLimit levels never advance here. Otherwise the height passed on is just this
		// level's band, e.g. previous 20 and current 35 give 15.
		if (Singleton<VarManager>.Instance.GetVar<float>(UIVarNames.PROGRESS) >= curHeightNeeded && Singleton<SpecialTowerLevelManager>.Instance.levelType != LevelType.BrickLimit)
		{
			float prevHeightNeeded = 0.0f;
			if (_prevLevel != null)
			{
				prevHeightNeeded = _prevLevel.heightNeeded;
			}
				
			float diff = curHeightNeeded - prevHeightNeeded;
			
			_LevelUp(diff);
		}
	}
	
	private void _LevelUp(float height)
	{
		// In manual mode the run ends and enters the checkpoint state before the level is
		// advanced.
		if (!Singleton<VarManager>.Instance.GetVar<bool>(VarNames.AUTO_CHECKPOINT)) // only end the game if manual mode
		{
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_OVER, null));
			Singleton<StateManager>.Instance.state = StateNames.checkpoint;
		}

		// From here on _currentLevel is the new level and _prevLevel the one just completed, so
		// SetPrevHeight stores the completed level's height on the new level.
		Singleton<VarManager>.Instance.AddToVar(VarNames.TOWER_LEVEL, 1);
		
		if (Singleton<SpecialTowerLevelManager>.Instance.levelType == LevelType.BrickLimit)
		{
			// BrickLimit levels store the actual progress reached, rounded, instead of the
			// completed level's target.
			_currentLevel.SetPrevHeight(Mathf.RoundToInt(Singleton<VarManager>.Instance.GetVar<float>(UIVarNames.PROGRESS)));
		}
		else
		{
			_currentLevel.SetPrevHeight(GetPreviousHeightNeeded());
		}

		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CHECKPOINT_REACHED, null));
		Singleton<VarManager>.Instance.AddToVar(VarNames.CHECKPOINTS_REACHED, 1);
		Singleton<VarManager>.Instance.SetVar(VarNames.PROGRESS, 0);
		Singleton<BrickManager>.Instance.FreezeBricks(height);
		_UpdateSpecialState();
	}

    public int GetCurrentCoinReward()
    {
    	int brickCount = Singleton<BrickManager>.Instance.brickCountOfLastTowerLevel;
    	int towerLevel = Singleton<VarManager>.Instance.GetVar<int>(VarNames.TOWER_LEVEL);
        // E.g. 10 bricks, coinCheckpoint 0.5, addition 1, increment 0.2 at tower level 3 give
        // round(10 * 0.5 * (1 + 2 * 0.2)) = 7.
        return Mathf.RoundToInt(brickCount * Singleton<SettingsManager>.Instance.coinCheckpoint * (Singleton<SettingsManager>.Instance.coinCheckpointAddition + (towerLevel-1) * Singleton<SettingsManager>.Instance.coinCheckpointAdditionInc));
    }
    
    public int GetCurrentHeightNeeded()
    {
    	return _currentLevel.heightNeeded;
    }
    
    public int GetPreviousHeightNeeded()
    {
    	if (_prevLevel != null)
    	{
    		return _prevLevel.heightNeeded;
    	}
    	else
    	{
    		return 0;
    	}
    }

	public bool IsLoopingLevel()
	{
		// True once the current level is generated rather than one that was added.
		return Singleton<VarManager>.Instance.GetVar<int>(VarNames.TOWER_LEVEL) >= towerLevels.Count;
	}
    
    private TowerLevelInfo _currentLevel
    {
    	get
    	{
    		return _GetTowerLevel(Singleton<VarManager>.Instance.GetVar<int>(VarNames.TOWER_LEVEL));
    	}
    }
    
    private TowerLevelInfo _prevLevel
    {
    	get
    	{
    		// One below TOWER_LEVEL; at level 0 this is -1 and the getter returns null.
    		int index = Singleton<VarManager>.Instance.GetVar<int>(VarNames.TOWER_LEVEL)-1;
    		if (index >= 0 && index < towerLevels.Count) 
    		{
    			return towerLevels[index];
    		}
    		else if (index >= 0) 
    		{
    			return _GetTowerLevel(index);
    		}
    		
    		return null;
    	}
    }
    
    private TowerLevelInfo _GetTowerLevel(int index)
    {
    	if (index < towerLevels.Count) 
    	{
    		return towerLevels[index];
    	}
    	else
    	{
    		// Generated levels are cached by index, so each is created once and later calls get
    		// the same instance.
    		string keyName = "k" + index;
    		if (!dynamicTowerLevels.ContainsKey(keyName))
    		{
    			TowerLevelInfo newLevel = _CreateTowerLevel(index);
    			if (newLevel != null)
	    			dynamicTowerLevels.Add(keyName, newLevel);
    		}
    		
    		return (TowerLevelInfo)dynamicTowerLevels[keyName];
    	}
    }
    
    private TowerLevelInfo _CreateTowerLevel(int index)
    {
    	// E.g. with 3 added levels, the last at height 30 with loopIncrease 10, index 4 gives num
    	// 2 and height 50. Relies on at least one added level.
    	int num = index - towerLevels.Count + 1;
    	
    	TowerLevelInfo lastLevel = towerLevels[towerLevels.Count - 1];
    	
    	return new TowerLevelInfo("TowerLevel" + num, index, lastLevel.heightNeeded + (num * lastLevel.loopIncrease), lastLevel.coinReward, 0);
    }
    
    public List<int> GetTowerLevelHeights(int height)
    {
    	List<int> levelHeights = new List<int>();
    	
    	int curHeight = 0;
    	int index = 0;
    	// Includes the first level whose height reaches the given height, e.g. heights 10, 20, 30
    	// and height 25 return all three; a height of 0 or less returns an empty list.
    	while (curHeight < height)
    	{
    		TowerLevelInfo level = _GetTowerLevel(index);
    		levelHeights.Add(level.heightNeeded);
    		curHeight = level.heightNeeded;
    		index++;
    	}
    	
    	return levelHeights;
    }
}

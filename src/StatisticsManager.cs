using System.Collections;
using UnityEngine;
using App.Definitions;
using GameData;
using G;
using g;

public class StatisticsManager : Singleton<StatisticsManager>
{
    #region private members

    // Used for figuring out how long a player has played
    private float timePlayStarted;
    private bool timerRunning = false;

    // These are used for tracking variables by name
    private Hashtable continuousVars = new Hashtable();
    private Hashtable countVars = new Hashtable();
    private Hashtable varMultipliers = new Hashtable();

    #endregion

    #region unity methods

	void Start ()
    {
        // Keeps the tracker and its listeners alive across scene loads.
        DontDestroyOnLoad(transform.gameObject);

        // Register events for timing
        EventManager.Instance.AddEventListener(GameEvent.END_GAME, HandleGameEnded);
		EventManager.Instance.AddEventListener(GameEvent.START_GAME, HandleGameStarted);
        EventManager.Instance.AddEventListener(GameEvent.RESET_GAME, HandleGameReset);

        // Register for specific hardcoded events
        EventManager.Instance.AddEventListener(GameEvent.BRICK_PLACED, HandleBrickPlaced);
		EventManager.Instance.AddEventListener (GameEvent.BRICK_DISCARDED, _HandleBrickDiscarded);
		EventManager.Instance.AddEventListener (GameEvent.BRICK_DROPPED, _HandleBrickDropped);
		EventManager.Instance.AddEventListener (GameEvent.UNDO_USED, _HandleBrickUndone);
	}
	
	void OnDestroy ()
    {
		// Unregistering is skipped once EventManager no longer exists.
		if (EventManager.exists)
        {
            EventManager.Instance.RemoveEventListener(GameEvent.END_GAME, HandleGameEnded);
			EventManager.Instance.RemoveEventListener(GameEvent.START_GAME, HandleGameStarted);
			EventManager.Instance.RemoveEventListener(GameEvent.RESET_GAME, HandleGameReset);

            EventManager.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, HandleBrickPlaced);
			EventManager.Instance.RemoveEventListener (GameEvent.BRICK_DISCARDED, _HandleBrickDiscarded);
			EventManager.Instance.RemoveEventListener (GameEvent.BRICK_DROPPED, _HandleBrickDropped);
			EventManager.Instance.RemoveEventListener (GameEvent.UNDO_USED, _HandleBrickUndone);

            foreach (string key in continuousVars.Keys)
            {
                EventManager.Instance.RemoveEventListener(key, HandleContinuousVar);
            }
            foreach (string key in countVars.Keys)
            {
                EventManager.Instance.RemoveEventListener(key, HandleCountVar);
            }
            foreach (string key in varMultipliers.Keys)
            {
                EventManager.Instance.RemoveEventListener(key, HandleVarMultiply);
            }
        }
	}
    #endregion

    #region public methods
    /// <summary>
    /// Tells the statistics manager to start tracking the max value of the given var.
    /// When the game ends, it will set the _MAX var to the max value.
    /// </summary>
    /// <param name='varName'>
    /// The var we are checking the max value on.
    /// </param>
    public void RegisterContinousVar(string varName, bool registerNonStatVar = false, bool onlyIfBigger = false)
    {
        // Record the message
        continuousVars[varName] = new StatVariableContinuous(varName, registerNonStatVar, onlyIfBigger);

        // Listen to the message
        EventManager.Instance.AddEventListener(varName, HandleContinuousVar);
    }

    /// <summary>
    /// Tells the statistics manager to start tracking the number of times an event is triggered.
    /// When the game ends, it will set the triggered event name as the count.
    /// </summary>
    /// <param name='varName'>
    /// The var to increment from the count.
    /// </param>
    /// <param name='triggeredEvent'>
    /// The event to count the triggers of.
    /// </param>
    public void RegisterCountVar(string varName, string triggeredEvent, bool registerNonStatVar = false, bool onlyIfBigger = false)
    {
        // Record the message

        countVars[triggeredEvent] = new StatVariableCount(varName, triggeredEvent, registerNonStatVar, onlyIfBigger);

		// Listen to the message
        EventManager.Instance.AddEventListener(triggeredEvent, HandleCountVar);
    }

    /// <summary>
    /// Register a var that should go into the data of the events for grouping.
    /// </summary>
    public void RegisterCountDataVar(string varName, string triggeredEvent, bool registerNonStatVar = false, bool onlyIfBigger = false)
    {
        // Register the non-data stat.
        string dataName = varName + Constants.DATA_SUFFIX;
        // The data var starts at 0 and is saved with the game.
        VarManager.Instance.RegisterVar(new ValueBox<int>(dataName, 0));
        SaveDataManager.Instance.RegisterVar(dataName);

        // Must match the key built in HandleCountVar: event name, separator, then the event data.
        string key = triggeredEvent + Constants.DATA_EVENT_SEPARATOR + varName;
        countVars[key] = new StatVariableCount(dataName, triggeredEvent, registerNonStatVar, onlyIfBigger);

        // Listen to the message if it's not already listened to.
        if (!EventManager.Instance.HasEventListener(triggeredEvent, HandleCountVar))
        {
            EventManager.Instance.AddEventListener(triggeredEvent, HandleCountVar);
        }
    }

    /// <summary>
    /// Register a var that should be multiplied when triggered.
    /// </summary>
    public void RegisterVarMultiplier(string key, string varName, float amount)
    {
        StatVariableMultiply statVarMult = new StatVariableMultiply(key, varName, amount);

        varMultipliers[key] = statVarMult;

        // The multiplier applies once at registration and again on every later trigger of key.
        statVarMult.Multiply();

        // Listen to the message if it's not already listened to.
        EventManager.Instance.AddEventListener(key, HandleVarMultiply);
    }
    #endregion
    #region statistic methods

	void HandleContinuousVar(EventData e)
	{
		VariableEvent ve = (VariableEvent)e.data;

		// ve.varName must be a registered continuous var. Values that are neither int nor float
		// count as 0, and MAX only ever rises.
		StatVariable statVar = (StatVariable)continuousVars[ ve.varName ];

		float value = 0;
		
		if ( ve.type == typeof(int) )
		{
			value = ( (ValueBox<int>)ve ).val;
		}
		else if ( ve.type == typeof(float) )
		{
			value = ( (ValueBox<float>)ve ).val;
		}
        
		if ( value > statVar.GetStatValue( Constants.MAX ) )
		{
			statVar.SetStatValue( Constants.MAX, value );
		}
	}

    void HandleCountVar(EventData e)
    {
        // Handle events with no data.
        if (countVars.Contains(e.type))
        {
            StatVariable statVar = (StatVariable)countVars[e.type];
            statVar.AddToStatValue(1);
            statVar.AddToStatValue(Constants.TOTAL, 1);
        }

        // Handle events with data.
        if (e.data != null)
        {
            string key = e.type + Constants.DATA_EVENT_SEPARATOR + e.data;

            if (countVars.Contains(key))
            {
                StatVariable statVar = (StatVariable)countVars[key];
                statVar.AddToStatValue(1);
                statVar.AddToStatValue(Constants.TOTAL, 1);
            }
        }
    }

    void HandleVarMultiply(EventData e)
    {
        VariableEvent ev = (VariableEvent)e.data;

        // The event's varName must equal the key passed to RegisterVarMultiplier.
        StatVariableMultiply statVarMult = (StatVariableMultiply)varMultipliers[ ev.varName ];

        statVarMult.Multiply();
    }

    /// <summary>
    /// Handles the end of the game event by recording the play time and setting the appropriate max stats.
    /// </summary>
    void HandleGameEnded(EventData e)
    {
        // Record the final time
        if (timerRunning)
        {
            VarManager.Instance.AddToVar(Constants.PLAY_TIME, Time.time - timePlayStarted);
            timerRunning = false;
        }

        // Update all max stat vars
        foreach (StatVariable statVar in continuousVars.Values)
        {
            statVar.UpdateMaxValue(Constants.MAX, true);
        }

        foreach (StatVariable statVar in countVars.Values)
        {
            statVar.UpdateMaxValue(string.Empty, false);
        }
    }

	// Resets everythign and starts the timer
	void HandleGameStarted (EventData e)
	{
        // MAX, CURRENT and the base value are cleared, but TOTAL is not, so totals accumulate
        // across games.
        foreach (StatVariable statVar in continuousVars.Values)
        {
            statVar.SetStatValue(Constants.MAX, 0);
            statVar.SetStatValue(Constants.CURRENT, 0);
            statVar.SetStatValue(0);
        }

        foreach (StatVariable statVar in countVars.Values)
        {
            statVar.SetStatValue(Constants.CURRENT, 0);
            statVar.SetStatValue(0);
        }

        timerRunning = true;
        timePlayStarted = Time.time;
	}

    // Resets everything
    void HandleGameReset(EventData e)
    {
        // Same reset as a game start, but the play timer is neither started nor stopped.
        foreach (StatVariable statVar in continuousVars.Values)
        {
            statVar.SetStatValue(Constants.MAX, 0);
            statVar.SetStatValue(Constants.CURRENT, 0);
            statVar.SetStatValue(0);
        }

        foreach (StatVariable statVar in countVars.Values)
        {
            statVar.SetStatValue(Constants.CURRENT, 0);
            statVar.SetStatValue(0);
        }
    }

	private void HandleBrickPlaced(EventData e)
	{
		// Placements count only in these states.
		if (StateManager.Instance.state == State.INIT || 
			StateManager.Instance.state == State.POST_LEVEL || 
			StateManager.Instance.state == State.IN_GAME)
		{
			VarManager.Instance.AddToVar(Constants.BRICK_COMBO_COUNT, 1);
			VarManager.Instance.AddToVar(Constants.TOTAL_BRICKS_PLACED_COUNT, 1);
			Brick brick = (Brick)e.data;
			if(brick != null)
			{
				// Large is checked before tiny, so a brick flagged as both counts as large only.
				// The normal tag is counted independently.
				if(brick.large)
				{
					VarManager.Instance.AddToVar(Constants.LARGE_BRICKS_HELD_COUNT, 1);
					VarManager.Instance.AddToVar(Constants.TOTAL_LARGE_BRICKS_PLACED_COUNT, 1);
				}
				else if(brick.tiny)
				{
					VarManager.Instance.AddToVar(Constants.TINY_BRICKS_HELD_COUNT, 1);
					VarManager.Instance.AddToVar(Constants.TOTAL_TINY_BRICKS_PLACED_COUNT, 1);
				}
                if (brick.state == Brick.NORMAL_BRICK_TAG)
                {
                    VarManager.Instance.AddToVar(Constants.NORMAL_BRICKS_HELD_COUNT, 1);
                    VarManager.Instance.AddToVar(Constants.TOTAL_NORMAL_BRICKS_PLACED_COUNT, 1);
                }
            }
		}
	}

	public void _HandleBrickDiscarded(EventData e)
	{
		if (StateManager.Instance.state == State.INIT || 
			StateManager.Instance.state == State.POST_LEVEL ||
			StateManager.Instance.state == State.IN_GAME)
		{
			VarManager.Instance.SetVar(Constants.BRICK_COMBO_COUNT, 0);
		}
	}

	// Only called when we've officially dropped the brick.
	public void _HandleBrickDropped(EventData e)
	{
		// Unlike an undo, a drop also breaks the combo. Neither a drop nor an undo is gated by
		// state. Only the total of all placed bricks is reduced, not the large, tiny or normal
		// placed totals.
		VarManager.Instance.SetVar(Constants.BRICK_COMBO_COUNT, 0);
		VarManager.Instance.AddToVar(Constants.TOTAL_BRICKS_PLACED_COUNT, -1);
		Brick brick = (Brick)e.data;
		if(brick != null)
		{
			if(brick.large)
			{
				VarManager.Instance.AddToVar(Constants.LARGE_BRICKS_HELD_COUNT, -1);
			}
			else if(brick.tiny)
			{
				VarManager.Instance.AddToVar(Constants.TINY_BRICKS_HELD_COUNT, -1);
			}
            if (brick.state == Brick.NORMAL_BRICK_TAG)
            {
                VarManager.Instance.AddToVar(Constants.NORMAL_BRICKS_HELD_COUNT, -1);
            }
		}
	}

	public void _HandleBrickUndone(EventData e)
	{
		VarManager.Instance.AddToVar(Constants.TOTAL_BRICKS_PLACED_COUNT, -1);
		
		Brick brick = (Brick)e.data;
		if(brick != null)
		{
			if(brick.large)
			{
				VarManager.Instance.AddToVar(Constants.LARGE_BRICKS_HELD_COUNT, -1);
			}
			else if(brick.tiny)
			{
				VarManager.Instance.AddToVar(Constants.TINY_BRICKS_HELD_COUNT, -1);
			}
			if(brick.state == Brick.NORMAL_BRICK_TAG)
			{
				VarManager.Instance.AddToVar(Constants.NORMAL_BRICKS_HELD_COUNT, -1);
			}
		}
	}
    
    #endregion
}

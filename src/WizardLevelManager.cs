/*
 * Turns kill-counter events into level-ups and picks which level-up popup to open. Init subscribes
 * once per world name to that world's kill event. The handler ignores every world but the current
 * one, and when the kill counter reaches the end of the current level it calls World.DoLevelUp and
 * then _LevelUp. _LevelUp dispatches LEVEL_UP and then either opens the popup at once or, when
 * waitForLevelUpAnimation is set, waits for LEVEL_UP_READY. The popup choice depends on the
 * world's counter after the increment, and closing the popup dispatches LEVEL_UP_COMPLETED.
 */
using UnityEngine;
using App.Definitions;
using App.Levels;
using G;

public class WizardLevelManager : Singleton<WizardLevelManager>
{
    /// <summary>
    /// When true, the popup waits for a LEVEL_UP_READY event after LEVEL_UP is dispatched.
    /// </summary>
    public bool waitForLevelUpAnimation = false;
    
    void Start()
    {
        // Keeps this object, and with it its event subscriptions, across scene loads.
        DontDestroyOnLoad(transform.gameObject);
    }

    public void Init()
    {
        
        foreach(string worldName in WorldManager.Instance.worldNames )
        {
            // This check stops repeated Init calls from adding the same listener twice.
            if( !EventManager.Instance.HasEventListener( worldName + Constants.EnemyKilledVarKey, _HandleCreatureKilled)  )
            {
                EventManager.Instance.AddEventListener( worldName+Constants.EnemyKilledVarKey, _HandleCreatureKilled );
            }
        }
    }

    void OnDestroy()
    {
        // Unhooks only while EventManager exists, and walks the worlds only while WorldManager
        // exists too.
        if( Singleton<EventManager>.exists )
        {
            EventManager.Instance.RemoveEventListener( OpenRequestEvent.CLOSED, _HandlePopupClose );
            EventManager.Instance.RemoveEventListener( GameEvent.LEVEL_UP_READY, _HandleReadyToLevelUp );

            if(Singleton<WorldManager>.exists)
            {
                foreach(string worldName in WorldManager.Instance.worldNames )
                {
                    EventManager.Instance.RemoveEventListener( worldName+Constants.EnemyKilledVarKey, _HandleCreatureKilled ); 
                }
            }
        }
    }
    

    private void _HandleCreatureKilled(EventData evt)
    {
        World wizard = WorldManager.Instance.currentWorld;

        // Events for other worlds are ignored, so only the current world's kills count here.
        if(evt.type != wizard.id + Constants.EnemyKilledVarKey)
        {
            return;
        }

        int levelUpCounter = VarManager.Instance.GetVar<int>(wizard.id + Constants.EnemyKilledVarKey);

            Level currentLevel = wizard.currentLevel;

            // Null means every level of this world is already done.
            if(currentLevel == null)
            {
                return;
            }

            // A level with startValue 3 and levelValue 4 completes once the kill counter reaches
            // 7; below that only SHOW_NEXT_STAR is sent.
            if (levelUpCounter >= currentLevel.startValue + currentLevel.levelValue)
            {
                wizard.DoLevelUp();
                _LevelUp();
            }
            else
            {
                EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.SHOW_NEXT_STAR, null));
            }
    }

    void _LevelUp()
    {
        EventManager.Instance.DispatchEvent( new GameEvent( GameEvent.LEVEL_UP, null ) );
        if( waitForLevelUpAnimation == true )
        {
            // One-shot: _HandleReadyToLevelUp removes itself before it opens the popup.
            EventManager.Instance.AddEventListener( GameEvent.LEVEL_UP_READY, _HandleReadyToLevelUp );
        }
        else
        {
            _OpenPopup();
        }
    }

    void _HandleReadyToLevelUp( EventData evt )
    {
        EventManager.Instance.RemoveEventListener( GameEvent.LEVEL_UP_READY, _HandleReadyToLevelUp );
        _OpenPopup();
    }

    void _OpenPopup()
    {
        // Removed again in _HandlePopupClose, which turns the close into LEVEL_UP_COMPLETED.
        EventManager.Instance.AddEventListener( OpenRequestEvent.CLOSED, _HandlePopupClose );

        World wizard = WorldManager.Instance.currentWorld;
        
        int worldValue = VarManager.Instance.GetVar<int>(wizard.id);
        
        // The counter has already been advanced, so a value of 1 means the world's first level was
        // just finished.
        if(worldValue == 1) //for the first level up
        {
            //check if all world is first time completed
            bool allFirstTimeCompleted = true;
            foreach(string worldName in WorldManager.Instance.worldNames )
            {
                // Worlds without levels are skipped; any world with levels and a counter below 1
                // means not every world has finished its first level.
                if(WorldManager.Instance.GetWorldByName(worldName).levelCount > 0 && VarManager.Instance.GetVar<int>(worldName) < 1)
                {
                    allFirstTimeCompleted = false;
                    break;
                }
            }

            if(allFirstTimeCompleted)
            {
                PopupManager.Instance.openPopup (Constants.PopupAllWorldLevelUpPopup, false);
            }
            else
            {
                PopupManager.Instance.openPopup (Constants.PopupLevelUpPopup, false);
            }
        }
        else  //if complete all levels, open different popup
        {
            // The final popup needs this world and every other world finished; in every other case
            // the regular popup opens.
            if(wizard.finalLevelCompleted)
            {
                if(allWorldsCompleted)
                {
                    PopupManager.Instance.openPopup (Constants.PopupFinalLevelPopup, false);
                }
                else
                {
                    PopupManager.Instance.openPopup (Constants.PopupLevelUpPopup, false);
                }
            }
            else
            {
                PopupManager.Instance.openPopup (Constants.PopupLevelUpPopup, false);
            }
        }
    }

    void _HandlePopupClose(EventData evt)
    {
        EventManager.Instance.RemoveEventListener(OpenRequestEvent.CLOSED, _HandlePopupClose);
        EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.LEVEL_UP_COMPLETED, null));
    }

    /// <summary>
    /// A world with no levels counts as finished, since its counter, which starts at 0 and is only
    /// incremented, is not below a level count of 0.
    /// </summary>
    public bool allWorldsCompleted
    {
        get
        {
            bool allCompleted = true;
            foreach(string worldName in WorldManager.Instance.worldNames )
            {
                if(WorldManager.Instance.GetWorldByName( worldName).finalLevelCompleted == false)
                {
                    allCompleted = false;
                    break;
                }

            }
            return allCompleted;
        }
    }

}

using UnityEngine;
using App.Definitions;
using G;
using Game.Progression;

public class GameStateController : BaseStateController
{
	// FIELDS

	private bool _gameOverNowForTask = false;

	// METHODS

	/// <summary>
	/// Initialize with the given string to switch to.
	/// </summary>
	/// <param name="prevState">the state that we come from, not needed</param>
	public override void Enable(string prevState, object param = null)
	{
    base.Enable(prevState, param);
    
		_gameOverNowForTask = false;

		// Pause if play and share button clicked at same time
		EventManager.Instance.AddEventListener(OpenRequestEvent.OPEN, _HandlePopupOpened);
		EventManager.Instance.AddEventListener(OpenRequestEvent.CLOSED, _HandlePopupClosed);

    if(GameManager.Instance.gameType == GameType.TASK) {
      EventManager.Instance.AddEventListener(GameEvent.GAME_QUIT_FOR_TASK, _HandleGameQuitRequest);
    } else if ( GameManager.Instance.gameType == GameType.TIME_LIMIT && GetType() != typeof(IntroStateController) ){
			EventManager.Instance.DispatchEvent( new GameEvent( GameEvent.TIME_LIMIT_GAME_START ) );
		} else if (GameManager.Instance.gameType == GameType.PVP){
			EventManager.Instance.AddEventListener(GameEvent.GAME_QUIT_FOR_PVP, _HandleGameQuitForPVP);
		}

		// Set on every round start, including the intro, which inherits this Enable.
		Singleton<VarManager>.Instance.SetVar<int>(Constant._EPIC_GOLD_ANIM, 1);
	}

	public override void Disable(string nextState)
	{
    if(Singleton<EventManager>.exists) {
	  	EventManager.Instance.RemoveEventListener(OpenRequestEvent.OPEN, _HandlePopupOpened);
	  	EventManager.Instance.RemoveEventListener(OpenRequestEvent.CLOSED, _HandlePopupClosed);

      // Removal is chosen by the current game type, so changing gameType before Disable leaves the
      // quit listener registered.
      if(GameManager.Instance.gameType == GameType.TASK) {
        EventManager.Instance.RemoveEventListener(GameEvent.GAME_QUIT_FOR_TASK, _HandleGameQuitRequest);
			} else if ( GameManager.Instance.gameType == GameType.PVP){
				EventManager.Instance.RemoveEventListener(GameEvent.GAME_QUIT_FOR_PVP, _HandleGameQuitForPVP);
			}
    }
	}

	/// <summary>
	/// This state update loop can be suspended on pause etc. When suspended, create, hold, spawn and move functions will pause.
	/// </summary>
	public override void UpdateController()
	{
		// While paused, rewarding or after the task round has ended, nothing below runs, so the
		// end checks fire only once per round.
		if ( GameManager.Instance.paused || Singleton<RewardStage>.Instance.rewarding || _gameOverNowForTask) {
			return;
		}

		if(GameManager.Instance.gameType == GameType.TASK) {

			if( Singleton<TaskManager>.Instance.EndGame() ) {
				// Set before dispatching GAME_OVER so later frames skip this block even though the
				// state change to bask waits 1.7 seconds.
				_gameOverNowForTask = true;

				EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_OVER));

        if( Singleton<TaskManager>.Instance.TaskAccomplished()) {
          Singleton<StateManager>.Instance.state = Constant._REWARD_STAGE_STATE;
        } else {
          // TO CONTINUE NORMAL MOVEMENT OF ROOF
          EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.ROOF_PLACED));
          Singleton<BrickManager>.Instance.PauseSpawn();
          Singleton<BrickManager>.Instance.PrepareRoofSpawn();

          // Called by name through Invoke, so renaming _ChangeToBask silently stops the switch to
          // the bask state.
          Invoke("_ChangeToBask", 1.7f);
        }

			}
		}
		else {
      if(GameManager.Instance.gameType == GameType.INFINITE) {
				// GAME IS OVER
				if (Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH) <= 0)
				{
					// After the endless tutorial and while the endless count is at most 10, the ad
					// scene takes over and no GAME_OVER or state change happens here.
					if(Singleton<VarManager>.Instance.GetVar<bool>(Constant._TUTORIAL_INFINITE_PLAYED) && Singleton<VarManager>.Instance.GetVar<int>(Constant._ENDLESS_COUNT) <= 10) {
						EventManager.Instance.DispatchEvent( new ParameterizedEvent(Constant._ADS_SCENE, GameEndPhase.END_GAME) );

					} else {

						EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_OVER));
						Singleton<StateManager>.Instance.state = Constant._REWARD_STAGE_STATE;

					}
				}
			}
		}
	}

	/// <summary>
	/// Switch to the bask state.
	/// </summary>
	private void _ChangeToBask()
	{
		Singleton<StateManager>.Instance.state = Constant._BASK_STATE;
	}

	/// <summary>
	/// Disable some game behaviour when popup opened
	/// </summary>
	/// <param name="inEvent">In event.</param>
	private void _HandlePopupOpened(EventData inEvent)
	{
		GameManager.Instance.paused = true;

		// Hide game pause button when popup is opened
		EventManager.Instance.DispatchEvent( new GameEvent(GameEvent.HIDE_PAUSE_BUTTON) );
	}

	/// <summary>
	/// Popup closed so show the pause button again once no popup is open.
	/// </summary>
	/// <param name="inEvent">In event.</param>
	private void _HandlePopupClosed(EventData inEvent)
	{
		// Several popups can be open at once; the pause button returns only when the last one
		// closes.
		if (Singleton<PopupManager>.Instance.openPopupCount <= 0) {
			// Reenable game pause button when popup is closed
			EventManager.Instance.DispatchEvent( new GameEvent(GameEvent.SHOW_PAUSE_BUTTON) );
		}
	}

	/// <summary>
	/// Callback for when the player wants to quit the game.
	/// </summary>
  private void _HandleGameQuitRequest(EventData inEvent) {
		// END_GAME and ABORT_GAME_ENDED are sent before the reset so listeners see the aborted
		// round before RESET_GAME re-inits props.
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.END_GAME));
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.ABORT_GAME_ENDED));
		_Reset();
		EventManager.Instance.DispatchEvent( new GameEvent(GameEvent.RESET_GAME));

		Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
  }

	/// <summary>
	/// Callback for when the player wants to quit the game.
	/// </summary>
	private void _HandleGameQuitForPVP(EventData inEvent) {
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.END_GAME));
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.ABORT_GAME_ENDED));
		_Reset();
		EventManager.Instance.DispatchEvent( new GameEvent(GameEvent.RESET_GAME));
		Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
		// Unlike the task quit, the head-to-head quit also returns the game type to MAIN.
		Singleton<GameManager>.Instance.gameType = GameType.MAIN;
	}
}

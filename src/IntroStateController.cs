using UnityEngine;
using App.Definitions;
using G;
using Game.Progression;

public class IntroStateController : GameStateController
{
	// METHODS

	/// <summary>
	/// Initialize with the given string to switch to.
	/// </summary>
	public override void Enable(string prevState, object param = null)
	{
		// The base Enable registers popup and quit listeners before the tutorial starts.
		base.Enable(prevState, param);

		Singleton<TutorialsManager>.Instance.UpdateCurrentTutorial(false);

		if ( GameManager.Instance.gameType == GameType.TIME_LIMIT){
			Singleton<TutorialsManager>.Instance.SetTimeLimitTutorial();
		}

		// The game is started before checking for a tutorial, so bricks are already on screen when
		// tutorials begin.
		_StartGame();

    if ( Singleton<TutorialsManager>.Instance.hasActiveTutorial ) {
			// Unsubscribed in both the completion handler and Disable, so the handler is never
			// left attached after the state ends.
			Singleton<TutorialsManager>.Instance.OnTutorialComplete += _HandleTutorialComplete;
			Singleton<TutorialsManager>.Instance.StartTutorials();
    } else {
      // Listen for the brick being moved from its spawn
			EventManager.Instance.AddEventListener(GameEvent.BRICK_PLACED, _HandleBrickNotNormal);
			EventManager.Instance.AddEventListener(GameEvent.BRICK_DROPPED, _HandleBrickNotNormal);
			EventManager.Instance.AddEventListener(GameEvent.BRICK_DISCARDED, _HandleBrickNotNormal);
    }
	}

	public override void Disable(string nextState)
	{
		base.Disable(nextState);

    if(Singleton<EventManager>.exists) {
			EventManager.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, _HandleBrickNotNormal);
			EventManager.Instance.RemoveEventListener(GameEvent.BRICK_DROPPED, _HandleBrickNotNormal);
			EventManager.Instance.RemoveEventListener(GameEvent.BRICK_DISCARDED, _HandleBrickNotNormal);
    }

    // Only stopped if a tutorial is still active; a finished tutorial was already stopped by its
    // completion handler.
    if(Singleton<TutorialsManager>.exists && Singleton<TutorialsManager>.Instance.hasActiveTutorial) {
			Singleton<TutorialsManager>.Instance.OnTutorialComplete -= _HandleTutorialComplete;
			Singleton<TutorialsManager>.Instance.StopTutorials();
    }
	}

	/// <summary>
	/// Complete tutorials and switch state after tutorial sequence complete.
	/// </summary>
	private void _HandleTutorialComplete(TutorialsManager inManager)
  {
		Singleton<TutorialsManager>.Instance.OnTutorialComplete -= _HandleTutorialComplete;
    Singleton<TutorialsManager>.Instance.StopTutorials();

    // Moved here to not allow other things to happen since after start game we immediately have patty on screen
    Singleton<VarManager>.Instance.SetVar<int>(Constant._HEALTH, Singleton<SettingsManager>.Instance.startHealth);

    Singleton<StateManager>.Instance.state = Constant._FIRST_ACTION_STATE;
	}

	/// <summary>
	/// Once a brick rests on the platform, stop showing tutorial.
	/// </summary>
	/// <param name="inEvent">In event.</param>
	private void _HandleBrickNotNormal(EventData inEvent) {

		Singleton<StateManager>.Instance.state = Constant._FIRST_ACTION_STATE;
	}

}

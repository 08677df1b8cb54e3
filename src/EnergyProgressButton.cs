/*
 * Enables the button only when the game state allows entering the reward stage. It also shows an
 * animated red indicator when that stage is available, and a click enters the stage.
 */
using UnityEngine;
using App.Definitions;

public class EnergyProgressButton : MonoBehaviour 
{
	private const float animTimer = 0.3f;
	public UISprite energyRed;

	public bool isTutorial;

	void Start ()
	{
		// Any value set in the inspector is overwritten here, so tutorial mode has to be set after
		// Start.
		isTutorial = false;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, _OnGameStartListener);
	}

	void OnDestroy()
	{
		if(Singleton<EventManager>.exists)
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.START_GAME, _OnGameStartListener);
	}

	void _OnGameStartListener(EventData e)
	{
		_UpdateBtnActiveState (true);
	}

	private void _UpdateBtnActiveState (bool isActive)
	{
		gameObject.GetComponent<UIButton>().isEnabled = isActive;
	}

	void Update ()
	{
		// Recomputed every frame, so it overrides the START_GAME listener. The button is disabled
		// when there is no current brick, when the brick floats outside tutorial mode, or while
		// the reward stage is active or raising energy.
		if (Singleton<BrickManager> .Instance.currentBrick == null || 
			(Singleton<BrickManager> .Instance.currentBrick.floating && !isTutorial) || 
			Singleton<RewardStage> .Instance.inStage  || Singleton<RewardStage> .Instance.raiseEnergy) {
				_UpdateBtnActiveState (false);
		} else {
			_UpdateBtnActiveState (true);
		}

		if (energyRed != null) {
			// The indicator and its animation run only when the stage can be entered and the
			// button ended up enabled this frame.
			if (Singleton<RewardStage>.Instance.canEnterStage && gameObject.GetComponent<UIButton>().isEnabled) {
				energyRed.GetComponent<UISpriteAnimationEx>().enabled = true;
				energyRed.enabled = true;
			} else {
				energyRed.enabled = false;
				energyRed.GetComponent<UISpriteAnimationEx>().enabled = false;
			}
		}
	}
	
	void OnClick()
	{
		Singleton<RewardStage>.Instance.EnterRewardStage ();
	}
}

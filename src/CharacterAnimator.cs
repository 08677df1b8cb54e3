using System;
using App.Definitions;
using G;
using g;
using UnityEngine;

// This class handles the animator part of the character. We mostly play the proper idle
// animations here, and play the eye tracking animation when an animation event is hit.
public class CharacterAnimator : MonoBehaviour
{
	// Number of brick spawns before the action animation is played.
	private const int GAME_BRICK_SPAWN_COUNT_TO_ACTION_ANIM = 5;
	
    // The animation that is currently playing
    private string _idleAnimation = null;

    // animation controller
    private CharacterAnimationController _characterAnimationController;
    
    //Eye tracking controller.
    private GameObject _eyeTracking;
    // Counter for brick spawns to check when we should play the action animation
    private int _brickSpawnCount;

    /// <summary>
    /// While set, _PlayAnimation ignores every request, including taps and end of game.
    /// </summary>
    private bool castInProgress;

	private void Start()
	{
		// Created here rather than in Awake; handlers that fire before Start find it null.
		_characterAnimationController = gameObject.AddComponent<CharacterAnimationController>();

		// Animator initialization
		_eyeTracking = ChildFinder.FindChildByName(gameObject, Constants.CHARACTER_OBJECT_EYETRACKER);
		// The action animation plays on every fifth spawn and the count then restarts.
		_brickSpawnCount = 0;
		
		// We want to do particular animations depending on the events fired.
		EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.CHECKPOINT_REACHED, _HandleCheckpointReached );
        EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.POWERUP_ACQUIRED, _HandlePowerupAcquired );
        EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.POWERUP_USED, _HandlePowerupUsed );
        EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.UNDO_USED, _HandleUndoUsed );
        EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.REWARD_STAGE_ENTER, _HandleRewardStageEntered );
		EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
		EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.END_GAME, _HandleEndGame);

		// Play the idle animation to begin.
		_PlayAnimation(Constants.ANIMATION_STATE_IDLE);
	}
	
	private void OnDestroy()
	{
		if(EventManager.exists)
		{
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.CHECKPOINT_REACHED, _HandleCheckpointReached );
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.POWERUP_ACQUIRED, _HandlePowerupAcquired );
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.POWERUP_USED, _HandlePowerupUsed );
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.UNDO_USED, _HandleUndoUsed );
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.REWARD_STAGE_ENTER, _HandleRewardStageEntered );
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
			EventManager.Instance.RemoveEventListener( global::App.Definitions.GameEvent.END_GAME, _HandleEndGame);
		}

		if(_characterAnimationController != null)
		{
			// Only this handler is removed, so other subscribers stay attached.
			_characterAnimationController.AnimationCompleted -= _HandleAnimationCompleted;
		}
	}

	/// <summary>
	/// Cause the animation to wave hello. Called by other scripts.
	/// </summary>
	public void Wave()
	{
		_PlayAnimation(Constants.ANIMATION_STATE_WAVE);
	}

	/// <summary>
	/// Play the action animation.
	/// </summary>
	public void Action()
	{
		_PlayAnimation(Constants.ANIMATION_STATE_ACTION);
	}

	/// <summary>
	/// Play the cloud point animation.
	/// </summary>
	public void CloudPoint()
	{
		// Throws if the child is missing, before the null check is reached.
		GameObject CloudPointLayer = transform.FindChild(Constants.CHARACTER_OBJECT_CLOUD_POINT).gameObject;
		if (CloudPointLayer != null)
			CloudPointLayer.GetComponent<CloudPointAnime>().Play();
	}

	/// <summary>
	/// When a user taps the character, play the "hello" wave animation.
	/// This is done a lot for polish and feel.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	private void OnTap(TapGesture gesture)
	{
		// Records wave as the current animation but reports the normal eye animation in the
		// dispatched event.
		_PlayAnimation(Constants.ANIMATION_STATE_WAVE, isForced : true, isRepeat : true, replayAnim : Constants.ANIMATION_STATE_NORMEYE );
	}

	/// <summary>
	/// When the player completes a checkpoint, play the wave animation.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandleCheckpointReached(EventData e)
	{
		_PlayAnimation(Constants.ANIMATION_STATE_WAVE);
	}

	/// <summary>
	/// When the player acquires a powerup, play the wave animation.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandlePowerupAcquired(EventData e)
	{
		_PlayAnimation(Constants.ANIMATION_STATE_WAVE);
	}

	/// <summary>
	/// When the player uses a powerup, play the cast animation.
	/// This serves as feedback to the user that they have successfully
	/// cast their powerup.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandlePowerupUsed(EventData e)
	{
		_PlayAnimation(Constants.ANIMATION_STATE_CAST, isRepeat: false);
		castInProgress = true;
		// Cast blocks other animations for 1 second, then returns to idle and adds the magic cast
		// score.
		Invoke("_HandleCastDone", 1);
	}

	/// <summary>
	/// When the player uses the undo, play the action animation.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandleUndoUsed(EventData e)
	{
		// Action
		_PlayAnimation(Constants.ANIMATION_STATE_ACTION, isRepeat: false);
		castInProgress = true;
		// Undo reuses the cast timer with 0.6 seconds, so it also adds the magic cast score.
		Invoke("_HandleCastDone", 0.6f);
	}

	/// <summary>
	/// When the player enters the reward stage, play the action animation.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandleRewardStageEntered(EventData e)
	{
		_PlayAnimation(Constants.ANIMATION_STATE_ACTION, isRepeat: false); // action
		castInProgress = true;
		// The block lasts until END_LIGHTNING fires; the listener removes itself then.
		EventManager.Instance.AddEventListener( global::App.Definitions.GameEvent.END_LIGHTNING, _HandleRewardComplete);
	}

	/// <summary>
	/// When the lightning animation plays, we need to reset the animation completed, but we don't care
	/// about the actual animation itself.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandleRewardComplete(EventData e)
	{
		if(EventManager.exists)
			EventManager.Instance.RemoveEventListener(global::App.Definitions.GameEvent.END_LIGHTNING, _HandleRewardComplete);

		// The flag is cleared before the reset, because the reset calls Play directly and ignores
		// the flag.
		castInProgress = false;
		//Reset Animation
		_HandleAnimationCompleted();
	}
	
	/// <summary>
	/// Control the casting flag.
	/// </summary>
	private void _HandleCastDone()
	{
		castInProgress = false;
		//Reset Animation
		_HandleAnimationCompleted();
		ScoreManager.Instance.AddScoreForMagicCast();
	}

	/// <summary>
	/// As the player places bricks, play the action animation every few brick spawns.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandleBrickSpawned(EventData e)
	{
		_brickSpawnCount++;
		// Every fifth spawn plays the action animation.
		if(_brickSpawnCount >= GAME_BRICK_SPAWN_COUNT_TO_ACTION_ANIM)
		{
			_brickSpawnCount = 0;
			_PlayAnimation(Constants.ANIMATION_STATE_ACTION, isRepeat: true); // action
		}
	}

	/// <summary>
	/// End the game and play the idle animation.
	/// </summary>
	/// <param name="e">The event data.</param>
	private void _HandleEndGame(EventData e)
	{
		_PlayAnimation( Constants.ANIMATION_STATE_IDLE, isRepeat : true);
	}
	
	// #########################################
	// ANIMATION CONTROL
	// #########################################

	private void _PlayAnimation(string animationName, bool isRepeat = true, bool isForced = true, string replayAnim = null )
	{
		// block all other animations if we are in a cast animation
		if (castInProgress)
			return;

		// A request for the animation already recorded is dropped, so repeated events do not
		// restart it.
		if(_idleAnimation == animationName)
		{
			// animation's already playing, lets avoid restarting it.
			return;
		}

		// Recorded before the controller check, so a failed call still blocks the same name next
		// time.
		_idleAnimation = animationName;

		string playableAnimation = animationName;
		// Report the replay animation instead, if one is given
		if ( replayAnim != null )
			playableAnimation = replayAnim;

		if(_characterAnimationController == null)
		{
			NELogger.LogWarning ( "[_PlayAnimation] - character animation controller is null!" );
			return;
		}
		
		// The event reports the replay animation when one is given, while the named animation
		// still plays.
		Singleton<EventManager>.Instance.DispatchEvent(new NamedEvent(NamedEvent.ANIMATION, playableAnimation));

		tk2dSpriteAnimator animator = _characterAnimationController.outfitObject.GetComponent<tk2dSpriteAnimator>();
		// Assigned on every play so the eye tracking trigger is armed again after its one-shot
		// clear.
		animator.AnimationEventTriggered = _HandleAnimationEventTriggered;

		// Repeat mode returns to idle on completion; otherwise the clip stays until something else
		// plays.
		if(isRepeat) 
		{
			// when the happy animation is done, return to our idle state.
			_characterAnimationController.AnimationCompleted += _HandleAnimationCompleted;
		} else {
			// Removing the handler keeps a one-shot clip from resetting to idle before the cast
			// timer ends.
			_characterAnimationController.AnimationCompleted -= _HandleAnimationCompleted;
		}

		// animate!
		_characterAnimationController.Play(animationName);
	}
	
	private void _HandleAnimationCompleted()
	{
		// Unsubscribes first so the idle clip's own completion does not call this again.
		_characterAnimationController.AnimationCompleted -= _HandleAnimationCompleted;
		_characterAnimationController.Play(Constants.ANIMATION_STATE_IDLE);
		// Set directly because Play on the controller bypasses _PlayAnimation and its cast block.
		_idleAnimation = Constants.ANIMATION_STATE_IDLE;
	}

	// Turn on the eye tracking object and play its animation.
	private void _EnableEyeTracking()
	{
		_eyeTracking.SetActive(true);
		tk2dSpriteAnimator eyeAnimator = _eyeTracking.GetComponent<tk2dSpriteAnimator>();
		// Assigned, not added, replacing any earlier completion handler on the eye animator.
		eyeAnimator.AnimationCompleted = _HandleEyeTrackingAnimationCompleted;
		eyeAnimator.Play();
	}
	
	private void _HandleAnimationEventTriggered ( tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip, int frameNum )
	{
		// Cleared so the eye tracking starts once per play; _PlayAnimation arms it again.
		sprite.AnimationEventTriggered = null;
		// play the eye tracking animation, when the trigger is hit.
		_EnableEyeTracking();
	}

	// Disables the game object when the eye tracking animation is completed.
	private void _HandleEyeTrackingAnimationCompleted ( tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip )
	{
		// Cleared so a later play of the eye animator does not run this again.
		sprite.AnimationCompleted = null;
		_eyeTracking.SetActive(false);
	}
}

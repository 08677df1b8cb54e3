/*
 * Counts a checkpoint coin reward up on a label while adding the coins to the coin total. Start
 * parks the panel 5000 units left. StartMoveIn slides it back and, through a named Invoke and
 * iTween callbacks, starts a one-second value tween from 0 to 1 whose updates credit coins in
 * whole steps. _generatedSum records what has already been credited, so OnDestroy can pay the rest
 * if the count is cut short.
 */
using System.Collections;
using UnityEngine;
using App.Definitions;
using Strings;

public class CheckpointCoinGenerator : MonoBehaviour
{
	private const float kDurationOfGeneration = 1f;
	/// <summary>
	/// Applied in Start and undone in StartMoveIn, keeping the panel off screen until it slides in.
	/// </summary>
	private const float kMoveInOffsetX = -5000;

	private UILabel _coinCounter;
	/// <summary>
	/// Target set when generation starts; _generatedSum is the part of it already credited.
	/// </summary>
	private int _coinNumberTo;
	private int _generatedSum = 0;
	public float moveInTime = 0.4f;

	private void Start()
	{
		_coinCounter = base.gameObject.GetComponentInChildren<UILabel>();
		_coinCounter.text = GameConstants.CHECKPOINT_COIN_COUNTER_INITIAL_TEXT;

		var p = transform.localPosition;
		p.x += kMoveInOffsetX;
		transform.localPosition = p;
	}

	private void OnDestroy()
	{
		// Stops the count first so no update credits coins after the remainder is paid.
		iTween.Stop(gameObject);

		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.STOP_COIN_LOOP, null, 0f));
		}
		this._StopCoinGeneration();
	}

	private void _StopCoinGeneration()
	{
		// Pays target minus credited, e.g. 20 when destroyed at 30 of 50; after a finished count,
		// or before any start, the difference is 0 and nothing is added.
		int amountToAdd = _coinNumberTo - _generatedSum;
		if ((amountToAdd > 0) && (Singleton<VarManager>.exists))
		{
			Singleton<VarManager>.Instance.AddToVar(VarId.GetCoinGot(), amountToAdd);
		}
	}

	public void StartMoveIn()
	{
		Hashtable checkpointRightMoveTweener = new Hashtable();
		checkpointRightMoveTweener.Add(AnimationKey.TIME, moveInTime);
		checkpointRightMoveTweener.Add(AnimationKey.ISLOCAL, true);
		checkpointRightMoveTweener.Add(AnimationKey.DELAY, 0.1f);
		// Target local X is the current X minus the offset, 5000 units back to the right.
		checkpointRightMoveTweener.Add(StringTable.StringAt42(), transform.localPosition.x - kMoveInOffsetX);
		checkpointRightMoveTweener.Add(AnimationKey.EASE_TYPE, AnimationKey.LINEAR);
		checkpointRightMoveTweener.Add(AnimationKey.ON_START, GameConstants.CHECKPOINT_MESSAGE_MOVE_IN_START);
		checkpointRightMoveTweener.Add(AnimationKey.ON_START_TARGET, gameObject);
		checkpointRightMoveTweener.Add(AnimationKey.ON_COMPLETE, GameConstants.CHECKPOINT_MESSAGE_MOVE_IN_COMPLETED);
		checkpointRightMoveTweener.Add(AnimationKey.ON_COMPLETE_TARGET, gameObject);
		iTween.MoveTo(gameObject, checkpointRightMoveTweener);

		// Coin generation starts by name 0.1 s later, matching the slide's own 0.1 s delay.
		Invoke(GameConstants.CHECKPOINT_MESSAGE_COIN_GENERATION_START, 0.1f);
	}

	private void _HandleMoveInStared()
	{
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.SHOW_DRIFTING_MESSAGE, null, 0f));
	}

	private void _StartCoinsGeneration()
	{	
		_coinNumberTo = Singleton<TowerLevelManager>.Instance.GetCurrentCoinReward();
		_generatedSum = 0;

		// double current level coins when user is supposed to
		if (Singleton<VarManager>.Instance.HasVar(VarId.DOUBLE_COINS_CHECKPOINT) &&
			Singleton<VarManager>.Instance.GetVar<bool> (VarId.DOUBLE_COINS_CHECKPOINT)) 
		{
			_coinNumberTo *= 2;
		}

		// Progress from 0 to 1 over one second, after 0.5 s, scales the target in the update
		// callback.
		Hashtable coinUpTweener = new Hashtable();
		coinUpTweener.Add(AnimationKey.FROM, 0);
		coinUpTweener.Add(AnimationKey.TO, 1);
		coinUpTweener.Add(AnimationKey.TIME, kDurationOfGeneration);
		coinUpTweener.Add(AnimationKey.DELAY, 0.5f);
		coinUpTweener.Add(AnimationKey.ON_UPDATE, GameConstants.CHECKPOINT_MESSAGE_COIN_GENERATION_UPDATE);
		coinUpTweener.Add(AnimationKey.ON_COMPLETE, GameConstants.CHECKPOINT_MESSAGE_COIN_GENERATION_COMPLETED);
		iTween.ValueTo(gameObject, coinUpTweener);
	}

	private void _CoinGenerationStart()
	{
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.START_COIN_LOOP, null, 0f));
	}

	private void _CoinGenerationUpdate(float time)
	{
		float before = _generatedSum;
		// The counter is driven by _coinNumberTo.
		// Only the difference from the last value is credited, so no coin is added
		// twice.
		_generatedSum = (int)Mathf.Ceil(time * _coinNumberTo);
		float delta = _generatedSum - before;
		_coinCounter.text = StringTable.StringAt135() + _generatedSum.ToString();
		if (delta > 0)
		{
			Singleton<VarManager>.Instance.AddToVar(VarId.GetCoinGot(), (int)delta);
		}
	}

	private void _CoinGenerationComplete()
	{
		// Sends the loop stop with the NATURAL marker, unlike the plain stop sent from OnDestroy.
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.STOP_COIN_LOOP, CastStartEvent.NATURAL, 0f));
	}
}

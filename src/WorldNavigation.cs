/*
 * Drives the previous and next world arrows. A click dispatches PREV_WORLD or NEXT_WORLD when
 * WorldManager has a world in that direction. Arrow visibility is recomputed on state changes,
 * world index changes and WORLD_UNLOCK_SHOWN. The EventData handlers act only in the evolve state;
 * they pass through _HandleStateChange(bool), which acts only for the INFINITE or MAIN game types,
 * before _HandleWorldIndexChange(bool) shows or hides each arrow.
 */
using UnityEngine;
using App.Definitions;
using App.Levels;
using Game.Progression;
using G;
using g;


public class WorldNavigation : MonoBehaviour 
{
	GameObject _prevNavArrow;
	UIButtonDelegate _prevArrowDelegate;
	StateChangeMovement _prevNavArrowMoveIn;
	StateChangeMovement _prevNavArrowMoveOut;
	
	GameObject _nextNavArrow;
	UIButtonDelegate _nextArrowDelegate;
	StateChangeMovement _nextNavArrowMoveIn;
	StateChangeMovement _nextNavArrowMoveOut;
	
	void Start () 
	{
		_prevNavArrow = ChildFinder.FindChildByName(this.gameObject, "Prev Nav Arrow");
		if (_prevNavArrow != null)
		{
			_prevArrowDelegate = _prevNavArrow.AddComponent <UIButtonDelegate>();
			_prevArrowDelegate.OnClickEvent += _HandlePrevClicked;
			_prevArrowDelegate.includeChildren = true;
			
			// Takes the movement labelled on as the move-in and the one labelled off as the
			// move-out; if several share a label, the last one found is kept.
			foreach (StateChangeMovement move in _prevNavArrow.GetComponents <StateChangeMovement>())
			{
				if (move.label == Constants.kMovementStateOn)
				{
					_prevNavArrowMoveIn = move;
				}
				
				if (move.label == Constants.kMovementStateOff)
				{
					_prevNavArrowMoveOut = move;
				}
			}
		}
		
		_nextNavArrow = ChildFinder.FindChildByName(this.gameObject, "Next Nav Arrow");
		if (_nextNavArrow != null)
		{
			_nextArrowDelegate = _nextNavArrow.AddComponent<UIButtonDelegate>();
			_nextArrowDelegate.OnClickEvent += _HandleNextClicked;
			_nextArrowDelegate.includeChildren = true;
			
			foreach (StateChangeMovement move in _nextNavArrow.GetComponents <StateChangeMovement>())
			{
				if (move.label == Constants.kMovementStateOn)
				{
					_nextNavArrowMoveIn = move;
				}
				
				if (move.label == Constants.kMovementStateOff)
				{
					_nextNavArrowMoveOut = move;
				}
			}
		}
	
		Singleton<EventManager>.Instance.AddEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
		Singleton <EventManager>.Instance.AddEventListener(Constants.kWorldIndexChangedEventName, _HandleWorldIndexChange);
		Singleton <EventManager>.Instance.AddEventListener(GameEvent.WORLD_UNLOCK_SHOWN, _HandleWorldIndexChange);
		
		// A null argument selects the EventData overload, so the initial update runs only in the
		// evolve state and uses the animated path.
		_HandleWorldIndexChange(null);
	}
	
	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(Constants.kWorldIndexChangedEventName, _HandleWorldIndexChange);
			Singleton <EventManager>.Instance.RemoveEventListener(GameEvent.WORLD_UNLOCK_SHOWN, _HandleWorldIndexChange);
			Singleton<EventManager>.Instance.RemoveEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
		}
		
		if (_prevArrowDelegate != null)
		{
			_prevArrowDelegate.OnClickEvent -= _HandlePrevClicked;
		}
		
		if (_nextArrowDelegate != null)
		{
			_nextArrowDelegate.OnClickEvent -= _HandleNextClicked;
		}
	}
	
	void _HandlePrevClicked()
	{
		if (Singleton<WorldManager>.Instance.hasPreviousWorld)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.PREV_WORLD, null));
		}
	}
	
	void _HandleNextClicked()
	{
		if (Singleton<WorldManager>.Instance.hasNextWorld)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.NEXT_WORLD, null));
		}
	}
	
	/// <summary>
	/// animated is true when reached from a world index or unlock-shown event, and false when
	/// reached from a state change event.
	/// </summary>
	void _HandleStateChange(bool animated)
	{
		if (Singleton<GameManager>.Instance.gameType == GameType.INFINITE ||
		    Singleton<GameManager>.Instance.gameType == GameType.MAIN)
		{
			_HandleWorldIndexChange(animated);
		}
	}
	
	void _HandleWorldIndexChange(bool animated)
	{
		World currentWorld = Singleton <WorldManager>.Instance.currentWorld;
		// True while the current world is unlocked but its unlock has not yet been shown; both
		// arrows are hidden then.
		bool currentWorldLockShown = currentWorld.unlocked && !currentWorld.unlockShown;
		
		if (_prevNavArrow != null)
		{
			if (Singleton <WorldManager>.Instance.hasPreviousWorld && !currentWorldLockShown)
			{
				// Reruns the show sequence only if the arrow is inactive or its move-in has not
				// reached its target, so an arrow already in place is left alone. The off movement
				// runs with true before the on movement runs with the animated flag.
				if (!_prevNavArrow.activeSelf || !_prevNavArrowMoveIn.atTargetPos)
				{
					_prevNavArrow.SetActive(true);
					_prevNavArrowMoveOut.Move(true);
					_prevNavArrowMoveIn.Move(animated);
				}
			}
			else
			{
				_prevNavArrow.SetActive(false);
			}
		}
		
		if (_nextNavArrow != null)
		{
			if (Singleton <WorldManager>.Instance.hasNextWorld && !currentWorldLockShown)
			{
				if (!_nextNavArrow.activeSelf || !_nextNavArrowMoveIn.atTargetPos)
				{
					_nextNavArrow.SetActive(true);
					_nextNavArrowMoveOut.Move(true);
					_nextNavArrowMoveIn.Move(animated);
				}
			}
			else
			{
				_nextNavArrow.SetActive(false);
			}
		}
	}
	
	void _HandleWorldIndexChange(EventData notification)
	{
		if (Singleton<StateManager>.Instance.state != Constants.kEvolveStateVarName)
		{
			return;
		}
		
		_HandleStateChange(true);
	}
	
	void _HandleStateChange(EventData notification)
	{
		if (Singleton<StateManager>.Instance.state != Constants.kEvolveStateVarName)
		{
			return;
		}
		
		_HandleStateChange(false);
	}
	
	void _HandlePrevClicked(EventData data)
	{
		_HandlePrevClicked();
	}
	
	void _HandleNextClicked(EventData data)
	{
		_HandleNextClicked();
	}
}

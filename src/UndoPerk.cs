/*
 * Perk that removes the most recently placed brick that still exists and spends one of the
 * selected var's charges per use. It records placed bricks in order from brick events, is
 * available whenever charges remain, and refuses to act while a cast effect runs. _ConsumePerk
 * picks the brick and dispatches UNDO_USED with it; the removal and stat updates follow 0.3
 * seconds later.
 */
using App.Definitions;
using G;
using Callbacks;
using Strings;
using System.Collections.Generic;
using UnityEngine;

public class UndoPerk : Perk {
	
	/// <summary>
	/// Placed bricks, oldest first; entries may be destroyed objects, which compare equal to null
	/// in Unity.
	/// </summary>
	private List<Brick> bricks;
	private Brick lastRemovedBrick;
	private bool ignoreCurrentCast = false;
	
	public int undoAmount = 1;
	public int undoAmountUpgrade = 2;
	
	
	
	/// <summary>
	/// Always 1, overriding Perk's lookup of the selected var.
	/// </summary>
	protected override int GetPerkLevel() {
		return 1;
	}
	
	/// <summary>
	/// Availability here depends only on the charge count, not on the cast flag.
	/// </summary>
	protected override void _ResetPerk() {
		ignoreCurrentCast = false;
		this._UpdateAvailable();	
		bricks = new List<Brick>();
	}
	
	private void _UpdateAvailable() {
		_available = Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected) > 0;
	}
	
	private void Start() {
		bricks = new List<Brick>();
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_REMOVED, new EventCallback(this._HandleBrickRemoved));
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, new EventCallback(this._HandleBrickPlaced));
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, new EventCallback(this._HandleStartGame));
		Singleton<EventManager>.Instance.AddEventListener(CastEventType.CAST_EFFECT_STARTED, new EventCallback(this._HandleCastEffectStarted));
		Singleton<EventManager>.Instance.AddEventListener(CastEventType.CAST_EFFECT_COMPLETE, new EventCallback(this._HandleCastEffectComplete));
		Singleton<EventManager>.Instance.AddEventListener(varPicker.selected, new EventCallback(this._HandleSelectedVarChange));
	}
	
	override public void OnDestroy() {
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_REMOVED, new EventCallback(this._HandleBrickRemoved));
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, new EventCallback(this._HandleBrickPlaced));		
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, new EventCallback(this._HandleStartGame));	
			Singleton<EventManager>.Instance.RemoveEventListener(CastEventType.CAST_EFFECT_STARTED, new EventCallback(this._HandleCastEffectStarted));
			Singleton<EventManager>.Instance.RemoveEventListener(CastEventType.CAST_EFFECT_COMPLETE, new EventCallback(this._HandleCastEffectComplete));
			Singleton<EventManager>.Instance.RemoveEventListener(varPicker.selected, new EventCallback(this._HandleSelectedVarChange));
		}
	}	
	private void _HandleSelectedVarChange(EventData e) {
		this._UpdateAvailable();
	}
	
	private void _HandleStartGame(EventData e) {
		_ResetPerk();
	}
	
	private void _HandleBrickPlaced(EventData e) {
		Brick brick = (Brick)e.data;
		bricks.Add(brick);
	}
	
	private void _HandleBrickRemoved(EventData e) {
		Brick brick = (Brick)e.data;
		bricks.Remove(brick);
	}
	
	protected override void _ConsumePerk() {
		// Does nothing outside the two states named by these strings or during a cast effect.
		if(Singleton<StateManager>.Instance.state != StringTable.SN() && Singleton<StateManager>.Instance.state != StringTable.Sm())
			return;
		
		if(ignoreCurrentCast)
			return;
		
		if(Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected) > 0) { //if we can perform undo
			//undo last brick
			for(int i = bricks.Count-1; i >= 0; --i) { //pop bricks from top until we find one that we can undo
				Brick brick = bricks[i];
				// Destroyed bricks compare equal to null and are skipped; if none remain, nothing
				// is dispatched or scheduled.
				if(brick != null) {
					lastRemovedBrick = brick;
					Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.UNDO_USED, brick));
					// Invoke calls a method of this component by name after 0.3 seconds;
					// lastRemovedBrick carries the chosen brick to that call.
					Invoke(StringTable.abc(), 0.3f);
					break;
				}
			}
		}
	}
	
	private void _DoUndo() {
		if(lastRemovedBrick != null) {
			// Uses the brickManager field from Perk, not the BrickManager singleton.
			brickManager.RemoveBrick(lastRemovedBrick);
			
			//remove var
			Singleton<VarManager>.Instance.AddToVar<int>(varPicker.selected, -1);
			//add stats
			Singleton<VarManager>.Instance.AddToVar<int>(StringTable.iu(), 1);
			Singleton<VarManager>.Instance.AddToVar<int>(StringTable.Qs(), 1);
			// At zero charges the perk becomes unavailable without a full reset.
			if(Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected) == 0) {
				_OnPerkConsumed();
			}
		}
	}
	
	protected override void _OnPerkConsumed() {
		_available = false;
	}
	
	/// <summary>
	/// Empty, so UsePerk skips Perk's POWERUP_USED dispatch; UNDO_USED is dispatched instead.
	/// </summary>
	protected override void _DispatchUsedEvent() {}
	
	
	private void _HandleCastEffectStarted(EventData e) { //ignore current cast if already casting
		ignoreCurrentCast = true;
	}
	
	/// <summary>
	/// These cast flags only gate _ConsumePerk; availability is left unchanged.
	/// </summary>
	private void _HandleCastEffectComplete(EventData e) {
		ignoreCurrentCast = false;
	}
}

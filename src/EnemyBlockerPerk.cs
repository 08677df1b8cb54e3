/*
 * Perk that blocks the current enemy and spends one of the selected var's charges per use.
 * Availability is recomputed from three inputs kept by event handlers: charges above zero, a flag
 * set when an in-game event starts and cleared when the enemy's cast is done, and whether a cast
 * effect is running. Perk.UsePerk calls _ConsumePerk, which checks the game state, dispatches
 * ENEMY_BLOCKER_USED and schedules the block 0.3 seconds later.
 */
using App.Definitions;
using G;
using Callbacks;
using Strings;
using System.Collections.Generic;
using UnityEngine;

public class EnemyBlockerPerk : Perk {
	
	/// <summary>
	/// Placed bricks in placement order: added on BRICK_PLACED, removed on BRICK_REMOVED, and
	/// recreated on every reset.
	/// </summary>
	private List<Brick> bricks;
	private Brick lastRemovedBrick;
	private bool ignoreCurrentCast = false;
	private bool hasEnemyDied = false;
	
	public int undoAmount = 1;
	public int undoAmountUpgrade = 2;
	
	
	
	/// <summary>
	/// Fixed at 1 instead of reading the selected var as Perk does.
	/// </summary>
	protected override int GetPerkLevel() {
		return 1;
	}
	
	/// <summary>
	/// Clears both flags before recomputing, so after a reset the perk stays unavailable until an
	/// in-game event starts.
	/// </summary>
	protected override void _ResetPerk() {
		hasEnemyDied = false;
		ignoreCurrentCast = false;
		this._UpdateAvailable();	
		bricks = new List<Brick>();
	}
	
	private void _UpdateAvailable() {
		// All three conditions must hold; for example, with 2 charges during a running cast effect
		// the perk is unavailable.
		_available = Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected) > 0 && hasEnemyDied && !ignoreCurrentCast;
	}
	
	private void Start() {
		bricks = new List<Brick>();
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_REMOVED, new EventCallback(this._HandleBrickRemoved));
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, new EventCallback(this._HandleBrickPlaced));
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, new EventCallback(this._HandleStartGame));
		Singleton<EventManager>.Instance.AddEventListener(CastEventType.CAST_EFFECT_STARTED, new EventCallback(this._HandleCastEffectStarted));
		Singleton<EventManager>.Instance.AddEventListener(CastEventType.CAST_EFFECT_COMPLETE, new EventCallback(this._HandleCastEffectComplete));
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.INGAME_EVENT_STARTED, new EventCallback(this._HandleNewEnemy));
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.ENEMY_CAST_DONE, new EventCallback(this._HandleEnemyCastDone));
		// Listening on the var's own name keeps availability in step with changes to the charge
		// count.
		Singleton<EventManager>.Instance.AddEventListener(varPicker.selected, new EventCallback(this._HandleSelectedVarChange));
	}
	
	override public void OnDestroy() {
		// Skips removal when the event manager no longer exists.
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_REMOVED, new EventCallback(this._HandleBrickRemoved));
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, new EventCallback(this._HandleBrickPlaced));		
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, new EventCallback(this._HandleStartGame));	
			Singleton<EventManager>.Instance.RemoveEventListener(CastEventType.CAST_EFFECT_STARTED, new EventCallback(this._HandleCastEffectStarted));
			Singleton<EventManager>.Instance.RemoveEventListener(CastEventType.CAST_EFFECT_COMPLETE, new EventCallback(this._HandleCastEffectComplete));
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.INGAME_EVENT_STARTED, new EventCallback(this._HandleNewEnemy));
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.ENEMY_CAST_DONE, new EventCallback(this._HandleEnemyCastDone));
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
		// Acts only in the two states named by these strings, only while there is a current enemy,
		// and not during a cast effect; otherwise nothing happens and no charge is spent.
		if(Singleton<StateManager>.Instance.state != StringTable.SN() && Singleton<StateManager>.Instance.state != StringTable.Sm())
			return;
		
		if(Singleton<EnemyManager>.Instance.currentEnemy == null)
			return;
		
		if(ignoreCurrentCast)
			return;
		
		if(Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected) > 0) {
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENEMY_BLOCKER_USED, null));
			// Invoke calls a method of this component by name after 0.3 seconds, so the block
			// follows the ENEMY_BLOCKER_USED dispatch.
			Invoke(StringTable.abC(), 0.3f);
		}
	}
	
	private void _DoBlockEnemy() {
		// Checks the enemy again, since it may have changed during the delay.
		if(Singleton<EnemyManager>.Instance.currentEnemy != null) {
			Singleton<EnemyManager>.Instance.currentEnemy.Block();
			
			//remove var
			Singleton<VarManager>.Instance.AddToVar<int>(varPicker.selected, -1);
			
			// Reaching zero charges makes the perk unavailable.
			if(Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected) == 0) {
				_OnPerkConsumed();
			}
		}
	}
	
	/// <summary>
	/// Only clears _available; unlike Perk's version it does not reset, so the flags and the brick
	/// list stay as they are.
	/// </summary>
	protected override void _OnPerkConsumed() {
		_available = false;
	}
	
	/// <summary>
	/// Empty, so UsePerk does not dispatch Perk's POWERUP_USED event; ENEMY_BLOCKER_USED is
	/// dispatched instead.
	/// </summary>
	protected override void _DispatchUsedEvent() {}
	
	
	/// <summary>
	/// The start of an in-game event enables the perk, subject to the other checks; ENEMY_CAST_DONE
	/// below turns this flag off again.
	/// </summary>
	private void _HandleNewEnemy(EventData e) {
		hasEnemyDied = true;
		this._UpdateAvailable();
	}
	
	private void _HandleEnemyCastDone(EventData e) {
		hasEnemyDied = false;
		this._UpdateAvailable();
	}
	
	private void _HandleCastEffectStarted(EventData e) { //ignore current cast if already casting
		ignoreCurrentCast = true;
		this._UpdateAvailable();
	}
	
	/// <summary>
	/// Ending the cast effect lets the perk become available again if the other checks pass.
	/// </summary>
	private void _HandleCastEffectComplete(EventData e) {
		ignoreCurrentCast = false;
		this._UpdateAvailable();
	}
	
}

/*
 * Stabilizing state that freezes the brick and spreads through the stack. After a delay, it
 * switches each unfrozen neighbouring brick into the same state with depth reduced by one. Depth 3
 * reaches neighbours at 2, then 1, then 0, and the last generation freezes without spreading.
 * Touching an obstacle sends the brick to the Trash state instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StabilizeBrickStateController : BrickStateController {
	
	private int _depth;
	private float _delay;
	
	public override void Enable(string state, object param = null) {
		
		// Enable without BrickStateParams does nothing.
		Game.Progression.BrickStateParams e = param as Game.Progression.BrickStateParams;
		
		if(e != null) {
			_depth = e.depth;
			_delay = e.delay;
			
			_brick.Freeze(true, false);
			
			if(e.solidify && e.depth > 0) {
				StartStabilize(e.depth, e.delay);
			}
		}
	}
	
	public override void Disable(string state) {
	}
	
	/// <summary>
	/// Set after the first spread, so each brick spreads at most once.
	/// </summary>
	private bool _passed = false;
	
	public override void HandleCollision(BrickCollider obj) {
		
		if(obj is ObstacleCollider) {
			
			_brick.ChangeState("Trash");
			
		}
		else {
			if(!_passed) {
				// Reuses the depth and delay stored by Enable.
				StartCoroutine(_Check(_depth, _delay));
			}
		}
		
	}
	
	public override void MakePhysical() {
		_brick.Freeze(true, false);
		base.MakePhysical();
	}
	
	public void StartStabilize(int count = 0, float delay = 0) {
		// Starts only when already touching a brick; otherwise a later HandleCollision starts the
		// spread.
		if(_brick.collisionController.isCollidingWithBrick) {
			StartCoroutine(_Check(count, delay));
		}
	}
	
	private IEnumerator _Check(int count = 0, float delay = 0) {
		
		yield return new WaitForSeconds(delay);
		
		// Checked after waiting, so a spread that happened during the delay, or a count of 0, ends
		// the coroutine without effect.
		if(!_passed && count > 0) {
			count--;
			foreach(Brick brick in _brick.collisionController.collidingBricks.Values) {
				
				if(brick != null) {
					// Frozen or already-stabilizing bricks are skipped, which prevents neighbours
					// from switching each other back and forth.
					if(brick.frozen || brick.state == "StabilizeBrickState") {
						continue;
					}
					brick.ChangeState("StabilizeBrickState", new Game.Progression.BrickStateParams(count, delay, true));
				}
			}
			_passed = true;
		}
	}
	
}

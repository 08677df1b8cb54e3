/*
 * Base for a brick's per-state behaviour. The owning Brick, acting as the state flow controller,
 * calls Enable and Disable on state changes and MakePhysical when the brick becomes physical.
 * Subclasses override these methods and the coin calculation.
 */
using UnityEngine;

public class BrickStateController : StateController {

	public delegate void StateEnableHandler();
	public event StateEnableHandler StateEnableCompleted;
	
	/// <summary>
	/// Recomputed on every read, so any side effects in a subclass's calculation run each time it
	/// is read.
	/// </summary>
	public int coinsWorth {
		get {
			return _DeterminCoinObjectAmount();
		}
	}
	
	public override void Enable(string state, object param = null) {
	}
	
	public override void Disable(string state) {
	}
	
	/// <summary>
	/// Null if the flow controller is not a Brick.
	/// </summary>
	protected Brick _brick {
		get {
			return _stateFlowController as Brick;
		}
	}
	
	protected void OnStateEnableCompleted() {
		if(StateEnableCompleted != null) {
			StateEnableCompleted();
		}
	}
	
	public virtual void HandleCollision(BrickCollider obj) {
		
	}

	public virtual void MakePhysical() {
		// Golden bricks, or any brick in time-limit games, award coin objects through the Brick.
		// Otherwise coinsPerBrick is added straight to the "gold" variable.
		if(this is GoldenBrickStateController || Singleton<GameManager>.Instance.gameType == Game.Progression.GameType.TIME_LIMIT) {
			_brick.AddCoins(_DeterminCoinObjectAmount());
		}
		else {
			Singleton<VarManager>.Instance.AddToVar<int>("gold", Singleton<SettingsManager>.Instance.coinsPerBrick);
		}
	}
	
	protected virtual int _DeterminCoinObjectAmount() {
		return Singleton<SettingsManager>.Instance.coinsPerBrick;
	}
	
	/// <summary>
	/// Golden and ice bricks invoke this by name once they land: the brick goes back to its normal state.
	/// </summary>
	protected void _SetNormalBrickState() {
		_brick.ChangeState(Brick.NORMAL_BRICK_TAG);
	}
	
	/// <summary>
	/// Does nothing when the object has no sprite animator.
	/// </summary>
	protected void _Animate(string clip) {
		tk2dSpriteAnimator animator = GetComponent<tk2dSpriteAnimator>();
		if(animator != null)
		animator.Play(clip);
	}
	
}

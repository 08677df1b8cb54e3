using UnityEngine;
using App.Definitions;
using G;

/// <summary>
/// A screen shaking recipe that changes the shaking amount based on the distance to
/// the currentBrick. The farther the currentBrick is from the tower top, the stronger the shake.
/// </summary>
public class BrickDistanceShaker : Shaker
{
	/// <summary>
	/// Distance which triggers the maximum shaking effect.
	/// </summary>
	protected const float MAX_DISTANCE = 10;
	
	/// <summary>
	/// Baseline shake captured at start; the per-frame shake is scaled down from this and restored
	/// from it on stop.
	/// </summary>
	private Vector2 _maxShakeAmount;
	
	/// <summary>
	/// The current distance to tower top.
	/// </summary>
	protected float _distance;
	private Brick _brick;
	
	public override void StartEffect(EventData e)
	{
		base.StartEffect (e);
		
		// Snapshot taken after base start so later frames scale from the configured amount, not
		// from an already scaled one.
		_maxShakeAmount = _shakeAmount;
		
		// Get reference to currentBrick when effect is started. 
		// If it changes, we'll stop the effect assuming it's no longer needs to be played.
		_brick = BrickManager.Instance.currentBrick;
	}
	
	public override void StopEffect ()
	{
		base.StopEffect ();
		
		_shakeAmount = _maxShakeAmount;
	}
	
	public override void UpdateEffect ()
	{
		if(BrickManager.Instance.currentBrick == null || BrickManager.Instance.currentBrick != _brick)
		{
			// This effect is only meant for when there is a currentBrick.
			// If it disappears, it means it has placed, and we don't want the effect anymore.
			StopEffect();
			OnEffectCompleted();
			return;
		}
		else
		{
			float brickHeight = BrickManager.Instance.currentBrick.transform.position.y;
			float towerHeight = VarManager.Instance.GetVar<float>(Constants.VARS_CAMERA_TOP);
			
			// Example: brick at y 12, tower top 5 gives 7, so shake is 0.7 of the maximum.
			_distance = brickHeight - towerHeight;
			
			// Exterminate fringe cases
			if(_distance < 4f)
				_distance = 4f;
			else if(_distance > MAX_DISTANCE)
				_distance = MAX_DISTANCE;
			
			// The clamp keeps this between 0.4 and 1.0 of the baseline shake.
			_shakeAmount = (_distance / MAX_DISTANCE) * _maxShakeAmount;
		}
		
		base.UpdateEffect ();
	}
}

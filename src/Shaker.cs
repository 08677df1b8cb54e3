using UnityEngine;
using G;

/// <summary>
/// A screen shaking class where _targetObjects are shaken at random.
/// </summary>
public class Shaker : GraphicalEffect
{
	protected Vector2 _shakeAmount;
	protected float _duration;
	
	/// <summary>
	/// Time that's currently left on the shaking screen.
	/// </summary>
	protected float _timeLeft;
	
	/// <summary>
	/// Clears targets and positions, so SetTargetObjects must run before StartEffect or
	/// UpdateEffect.
	/// </summary>
	public void Init(Vector2 shakeAmount, float duration)
	{
		_shakeAmount = shakeAmount;
		_duration = duration;
		
		_targetObjects = null;
		_timeLeft = 0f;
		_initialPositions = null;
	}

	public override void StartEffect(EventData e)
	{
		_timeLeft = _duration;
	}
	
	public override void StopEffect()
	{
		_timeLeft = 0f;
		_PlaceAtInitialPositions();
	}
	
	public override void UpdateEffect()
	{
		// Uses frame delta time although it is driven from FixedUpdate.
		_timeLeft -= Time.deltaTime;
		
		// if we have have a locked on target, we keep moving camera around.
		// it means if _duration is set to -1 and there is a locked on target,
		// this screen shaking will last forever until it is told to stop. This is
		// useful for screen shaking that is only supposed to happen when a brick is
		// on screen.
		if (_timeLeft > 0 || _duration < 0)
		{
			_PlaceAtRandomPositions();
		}
		//If the time has run out, stop the screen shaking, and notify the shake manager
		//that the effect is completed.
		else
		{
			StopEffect();
			OnEffectCompleted();
		}
	}
	
	//Shake the screen within the bounds of the vectors that this shaker was initialized on.
	protected virtual void _PlaceAtRandomPositions()
	{
		// One offset is shared by all targets each frame, so they move together.
		float xShakeAmount = Random.Range(-_shakeAmount.x, _shakeAmount.x);
		float yShakeAmount = Random.Range(-_shakeAmount.y, _shakeAmount.y);
		
		for(int i=0; i<_targetObjects.Count; i++)
		{
			Vector3 shakePos = _initialPositions[_targetObjects[i]];
			shakePos.x += xShakeAmount;
			shakePos.y += yShakeAmount;
			
			_targetObjects[i].transform.localPosition = shakePos;
		}
	}
	
	protected virtual void _PlaceAtInitialPositions()
	{
		for(int i=0; i < _targetObjects.Count; i++)
		{
			// Destroyed targets are skipped so stopping after a scene change does not touch them.
			if(_targetObjects[i] != null)
			{
				Vector3 originalPos = _initialPositions[_targetObjects[i]];
				_targetObjects[i].transform.localPosition = originalPos;
			}
		}
	}
	
}

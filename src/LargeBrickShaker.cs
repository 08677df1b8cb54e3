/*
 * Adds a looping brick-shake sound to the distance-based shake, starting it with the effect and
 * stopping it when the effect stops.
 */
using UnityEngine;
using App.Definitions;
using G;

public class LargeBrickShaker : BrickDistanceShaker
{
	private AudioClipController _screechyShake;
	
	public override void StartEffect(EventData e)
	{
		base.StartEffect(e);

		_screechyShake = AudioManager.Instance.PlayLoopingClip(Constants.AUDIO_NAME_BRICK_SHAKE, 0f, 1f, 1f);
	}
	
	public override void UpdateEffect ()
	{
		// Runs first so _distance is already clamped to 4–10; the volume then ranges from 0.55 at
		// 4 to 1.0 at 10.
		base.UpdateEffect ();
		
		// Properly adjust the audio volume as well
		if(_screechyShake != null)
			_screechyShake.gameObject.audio.volume = 0.25f + 0.75f * _distance / MAX_DISTANCE;
	}
	
	public override void StopEffect ()
	{
		base.StopEffect ();
		
		AudioManager.Instance.StopLoopingClip(Constants.AUDIO_NAME_BRICK_SHAKE);
	}
}

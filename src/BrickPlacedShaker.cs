using UnityEngine;
using App.Definitions;
using G;

/// <summary>
/// Shaker that is played when a brick is placed. This will adjust the shake properties
/// based on whether the brick was large and how fast it was moving before placement.
/// </summary>
public class BrickPlacedShaker : Shaker
{
	public override void StartEffect(EventData e) 
	{
		if(StateManager.Instance.state != Constants.STATE_PROCESS_BRICK_START 
			&& StateManager.Instance.state != Constants.STATE_PROCESS_BLANK)
		{
			// This should only be played when we're processing a brick's effects or when we're starting
			// the game (the state is processing a blank).
			return;
		}
		
		// Adjust shaking properties if this is a special case
		Brick newBrick = e.data as Brick;
		// Any data that is not a Brick keeps the configured shake unchanged.
		if(newBrick != null)
		{
			if(newBrick.large || newBrick is Roof)
			{
				// Large/roof bricks are heavier bricks, so increase the shaking effect.
				_shakeAmount *= 2f;
				// Large or roof bricks double the shake and lengthen it by half; slow placements
				// below speed 5 halve only the amount.
				_duration *= 1.5f;
			}
			else if(newBrick.speedWhenPlaced < 5f)
			{
				// If the brick was moving pretty slowly when we placed it, let's make this one quiter.
				_shakeAmount *= 0.5f;
			}
		}

		// Called last so the scaled duration is the one copied into the time left.
		base.StartEffect(e);
	}
}

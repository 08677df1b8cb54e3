/*
 * Scales a shake by a level read from the variable named in the event data.
 */
using UnityEngine;
using G;

public class PowerUpShaker : Shaker
{
	public override void StartEffect ( EventData e )
	{
		string varName = e.data as string;
		int screenEffectLevel = VarManager.Instance.GetVar<int>(varName);

		// For example, level 2 triples the amount and adds 0.2 to the duration.
		_shakeAmount *= (1 + screenEffectLevel);
		_duration += 0.1f * screenEffectLevel;
		
		base.StartEffect (e);
	}
}

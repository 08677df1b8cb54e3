/*
 * Acts exactly like the distance-based brick shaker; its start only calls the base.
 */
using UnityEngine;
using G;

public class RoofShaker : BrickDistanceShaker
{
	public override void StartEffect (EventData e)
	{
		base.StartEffect (e);
	}
}

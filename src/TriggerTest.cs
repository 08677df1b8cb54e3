/*
 * Counts the colliders currently inside this object's trigger, adding them to a list on entry and
 * removing them on exit.
 */
using UnityEngine;
using Game.Progression;
using g;
using System.Collections;

public class TriggerTest : MonoBehaviour
{
	public int numCollisions = 0;
	public ArrayList colliders = new ArrayList();
	void OnTriggerEnter(Collider other)
	{
		numCollisions++;
		colliders.Add(other);
	}
	
	void OnTriggerExit(Collider other)
	{
		numCollisions--;
		if (colliders.Contains(other))
		{
			colliders.Remove(other);
		}
	}
}

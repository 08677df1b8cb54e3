/*
 * Destroys this GameObject once its attached ParticleSystem has no living particles left.
 */
using UnityEngine;

public class ParticleSystemAutoDestroy : MonoBehaviour
{

	ParticleSystem ps;

	void Start ()
	{
		ps = GetComponent<ParticleSystem> ();
	}

	void Update ()
	{
		if (ps && !ps.IsAlive ()) {
			Destroy (gameObject);
		}
	}
}

/*
 * Moves the object rightward in world x while drifting stays true. Its speed is picked once at
 * Start, between 0.25 and 0.4 units per second.
 */
using UnityEngine;

public class DriftingObject : MonoBehaviour
{
	private const float minDirftSpeed = 0.25f;
	private const float maxDriftSpeed = 0.4f;

	private float _drifSpeed;
	private bool _isDrifting = true;
	
	private void Start ()
	{
		_drifSpeed = Random.Range(minDirftSpeed, maxDriftSpeed);
	}

	private void Update ()
	{
		if(_isDrifting) {
			Vector3 pos = transform.position;
			pos.x += _drifSpeed * Time.deltaTime;
			transform.position = pos;
		}
	}

	public bool drifting {
		get { return _isDrifting; }
		set { _isDrifting = value; }
	}
}

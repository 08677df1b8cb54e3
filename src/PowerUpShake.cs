/*
 * Sways the object left and right by up to 6 units around its starting local x. Each instance gets
 * a random phase, so several copies do not move in step.
 */
using System;
using UnityEngine;

public class PowerUpShake : MonoBehaviour {
	/// the duration for the whole animaiton, gotten from iTween inspector[0.4f]/2
	private const float INDICATOR_SHAKE_DURATION = 0.2f;

	private float offset;
	private float originalX;

	void Start() {
		offset = UnityEngine.Random.Range(0f, 2f);
		originalX = transform.localPosition.x;
	}
	
	void Update() {
		float offsetX = 12.0f * ((Mathf.Sin((0.5f * Time.time + offset) * 2.0f) + 1.0f)/2.0f) - 6.0f;
		transform.localPosition = new Vector3(originalX + offsetX, transform.localPosition.y, transform.localPosition.z);
	}
}

/*
 * Moves this object downward at 80 local units per second, scaled by elapsed frame time. Whenever
 * it falls more than 302 below its starting height, it is lifted by 302, forming a continuous
 * loop.
 */
using UnityEngine;
/// <summary>
/// Continuous motion style //
/// </summary>
public class DyingBubbleRight : MonoBehaviour
{
	float t0;
	float lastT;
	Vector3 originalPosition;

	void Start()
	{
		this.t0 = Time.time;
		originalPosition = transform.localPosition;
		lastT = t0;
	}

	void Update()
	{
		// adjustable parameters
		float speed = 80;
		// end adjustable parameters
		float yPos = transform.localPosition.y;

		float t1 = Time.time;
		yPos -= (t1 - lastT) * speed;

		if (yPos < originalPosition.y - 302)
		{
			yPos += 302;
		}

		transform.localPosition = new Vector3(originalPosition.x, yPos, originalPosition.z);
		lastT = t1;
	}
}

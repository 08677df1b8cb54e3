/*
 * Moves the object along world x at speed units per second. When maxDriftDistance is positive,
 * this component is destroyed once the object has drifted farther than that from its starting x.
 */
using UnityEngine;

public class CloudMovement : MonoBehaviour
{
	public float speed;
	public float maxDriftDistance = -1;
	private float startX;

	private void Start ()
	{
		startX = gameObject.transform.position.x;
	}

	private void Update ()
	{
		Vector3 pos = gameObject.transform.position;
		pos.x += speed * Time.deltaTime;
		gameObject.transform.position = pos;

		if (maxDriftDistance > 0) {
			float dif = Mathf.Abs (startX - pos.x);
			if (dif > maxDriftDistance) {
				GameObject.Destroy (this); 
			}
		}
	}
}

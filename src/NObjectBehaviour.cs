/*
 * Moves the object at a constant velocity each frame. When endVec is non-zero, it jumps the object
 * back to startVec once any axis of its local position passes endVec's; a zero endVec means
 * movement is unbounded.
 */
using UnityEngine;

public class NObjectBehaviour : MonoBehaviour {

	public Vector3 moveVec = Vector3.zero;
	public Vector3 startVec = Vector3.zero;
	public Vector3 endVec = Vector3.zero;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.localPosition += moveVec * Time.deltaTime;
		if (endVec == Vector3.zero)
		{
			return;
		}

		if (_IsGreaterThan(transform.localPosition))
		{
			transform.localPosition = startVec;
		}
	}

	private bool _IsGreaterThan (Vector3 pos)
	{
		return pos.x > endVec.x || pos.y > endVec.y || pos.z > endVec.z;
	}
}

using UnityEngine;

/// <summary>
/// Bobs an object around its start position; y moves at twice the x rate.
/// </summary>
public class FloatingBubbleBehaviour : MonoBehaviour {
	// Components
	public float offsetFactorX = 0.25f;
	public float offsetFactorY = 0.5f;
	
	// Private variables
	private float _seed;
	private Vector3 _startPosition;
	
	// Use this for initialization
	void Start () {
		// Random phase so bubbles do not move together; realtime keeps them moving when time scale
		// is zero.
		_seed = Random.Range(0, 100);
		_startPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 pNewPos;
		pNewPos = new Vector3();
		pNewPos.x = Mathf.Sin(_seed + Time.realtimeSinceStartup * 1 ) * offsetFactorX;
		pNewPos.y = Mathf.Sin(_seed + Time.realtimeSinceStartup * 2) * offsetFactorY;
		transform.localPosition = _startPosition + pNewPos ;
	}
}

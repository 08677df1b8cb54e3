using UnityEngine;

public class PerksShake : MonoBehaviour {
	
	const float RANGE = 0.2f;
	
	private float offset;
	
	private float time = 0f;
	
	// Use this for initialization
	void Start () {
		this.offset = UnityEngine.Random.Range(0f, 2f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// wobbleAmount runs from -4 to 4, so the rotation swings between -15 and 15 degrees about
		// z. The period is pi seconds.
		float wobbleAmount = 8f*((Mathf.Sin((0.5f*Time.time + offset) * 2f) + 1f) / 2f) - 4;
		transform.localRotation = Quaternion.Euler(0, 0, 3.75f*wobbleAmount);
		
	}
}

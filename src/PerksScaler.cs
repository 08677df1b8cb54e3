using UnityEngine;

public class PerksScaler : MonoBehaviour {
	
/// <summary>
/// This is the fraction the icon shrinks at the bottom of the pulse. At 0.08 the scale runs from
/// 1.0 down to 0.92.
/// </summary>
const float GROW_AMOUNT = 0.08f;

	private Vector3 baseScale;
	
	private float offset;
		
	// Use this for initialization
	void Start () {
		// A random phase, so that icons pulsing side by side do not move in step.
		this.offset = UnityEngine.Random.Range(0f, 2f);
		baseScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The sine period is pi seconds. z is fixed at 1, so any z scale set in the editor is
		// ignored.
		float normalScale = 1f - (Mathf.Sin((0.5f * Time.time + offset) * 2f) + 1f) / 2f * GROW_AMOUNT;
		transform.localScale = new Vector3(baseScale.x * normalScale, baseScale.y * normalScale, 1);
		
	}
}

using UnityEngine;

/// <summary>
/// Pulses the cloud scale between 90 and 100 percent of its starting size.
/// </summary>
public class CharacterCloudScaler : MonoBehaviour 
{
	// Objects
	private Vector3 _myScale;
	
	// PRIVATE VARS
	private float _pulseOffset;
	
	// CONSTANT VARS
	private const float _PULSE_SCALE = 0.1f;
	
	// Use this for initialization
	private void Start () 
	{
		// A random phase keeps several clouds from pulsing in step.
		_pulseOffset = Random.Range( 0f, 2f );
		_myScale = transform.localScale;
	}
	
	// Update is called once per frame
	private void Update () 
	{
		// The sine is mapped to 0..1 and then scaled, so the factor stays within 0.9..1.0.
		float pPulseScale = 1f-((Mathf.Sin((Time.time + _pulseOffset) * 2f) + 1f)/2f) * _PULSE_SCALE;
		transform.localScale = new Vector3( _myScale.x * pPulseScale , _myScale.y * pPulseScale, 1f );
	}
}

using UnityEngine;

/// <summary>
/// The sky's wind: windfase swings smoothly between 0 and 1, one full swing every PERIOD seconds.
/// </summary>
public class WindController : MonoBehaviour
{
	private const float PERIOD = 20f;

	public float windfase;

	void Update()
	{
		windfase = (Mathf.Sin(Time.time * 2f * Mathf.PI / PERIOD) + 1f) / 2f;
	}
}

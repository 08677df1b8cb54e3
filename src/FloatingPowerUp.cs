using App.Levels;
using UnityEngine;

/// <summary>
/// A power-up drifting up through the sky in a gentle sway. A tap picks it up; once it has risen
/// out of sight it is lost.
/// </summary>
public class FloatingPowerUp : MonoBehaviour
{
	private const float RISE_SPEED = 2f;
	private const float SWAY_WIDTH = 1.5f;
	private const float SWAY_SPEED = 1.5f;
	private const float FLOAT_TIME = 12f;

	public PowerUpBase powerUp;
	public bool fromEnergyUse;

	private Vector3 _origin;
	private float _time;
	private bool _gone;

	void Start()
	{
		_origin = transform.localPosition;
	}

	void Update()
	{
		if (_gone)
		{
			return;
		}
		_time += Time.deltaTime;
		transform.localPosition = _origin + new Vector3(Mathf.Sin(_time * SWAY_SPEED) * SWAY_WIDTH, _time * RISE_SPEED, 0f);

		if (_time >= FLOAT_TIME)
		{
			_gone = true;
			Singleton<PowerUpManager>.Instance.HandleFloatingPowerOutOfScreen(powerUp);
			Destroy(gameObject);
		}
	}

	void OnClick()
	{
		if (_gone)
		{
			return;
		}
		_gone = true;
		Singleton<PowerUpManager>.Instance.HandleFloatingPowerUpPickup(powerUp, transform.position);
		Destroy(gameObject);
	}
}

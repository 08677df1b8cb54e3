using UnityEngine;

/// <summary>
/// A floating number or tip: it rises and fades out over liveTime seconds, then removes itself.
/// </summary>
public class GradientNumberPanel : MonoBehaviour
{
	public UILabel numberLabel;
	public float liveTime = 1f;
	public float riseSpeed = 1f;

	private float _age;

	private void Update()
	{
		_age += Time.deltaTime;
		Vector3 position = transform.position;
		position.y += riseSpeed * Time.deltaTime;
		transform.position = position;
		numberLabel.alpha = 1f - _age / liveTime;
		if (_age >= liveTime)
		{
			Destroy(gameObject);
		}
	}
}

using UnityEngine;

/// <summary>
/// A ghost of a fast brick left behind as a trail: it fades out and removes itself.
/// </summary>
public class SpeedUpMotionBlurEffect : MonoBehaviour
{
	private const float FADE_TIME = 0.2f;

	private tk2dSprite _sprite;

	void Start()
	{
		_sprite = GetComponent<tk2dSprite>();
	}

	void Update()
	{
		Color color = _sprite.color;
		color.a -= Time.deltaTime / FADE_TIME;
		_sprite.color = color;
		if (color.a <= 0f)
		{
			Destroy(gameObject);
		}
	}
}

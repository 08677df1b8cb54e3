using UnityEngine;

/// <summary>
/// Plays a sprite animation on the UISprite of its object while enabled: the sprite name steps
/// through frames at framesPerSecond, looping.
/// </summary>
public class UISpriteAnimationEx : MonoBehaviour
{
	public string[] frames = new string[0];
	public float framesPerSecond = 10f;

	private UISprite _sprite;
	private float _time;

	private void Awake()
	{
		_sprite = GetComponent<UISprite>();
	}

	private void Update()
	{
		if (frames.Length == 0)
		{
			return;
		}
		_time += Time.deltaTime;
		int frame = (int)(_time * framesPerSecond) % frames.Length;
		_sprite.spriteName = frames[frame];
	}
}

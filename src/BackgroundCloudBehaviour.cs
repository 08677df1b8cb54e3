/*
 * Tints a background cloud's tk2dSprite, mixing its level colour tween with a lightning flash
 * colour.
 */
using UnityEngine;

public class BackgroundCloudBehaviour : CloudBehaviour
{
	public Color lightningStartColor;
	
	float _lightingTweenValue = 1.0f;
	
	public float lightningTweenValue
	{
		get { return _lightingTweenValue; }
		set
		{
			_lightingTweenValue = value;
			_UpdateColor();
		}
	}
	
	protected override void _UpdateColor ()
	{
		Color tweenColor = Color.Lerp(_currentColor, _targetColor, _colorTweenValue);
		
		// Lightning value 1 keeps the level colour, 0 gives lightningStartColor, and 0.5 lies
		// halfway between them.
		tweenColor = Color.Lerp(lightningStartColor, tweenColor, _lightingTweenValue);
		
		tk2dSprite sprite = gameObject.GetComponent<tk2dSprite>();
		sprite.color = tweenColor;
	}
}

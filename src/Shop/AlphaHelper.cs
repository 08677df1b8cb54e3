using UnityEngine;

namespace Shop
{
	/// <summary>
	/// The opacity of an object's sprite; an object without one is opaque.
	/// </summary>
	public class AlphaHelper
	{
		public static float GetAlpha(GameObject gameObject)
		{
			tk2dBaseSprite sprite = gameObject.GetComponent<tk2dBaseSprite>();
			return sprite != null ? sprite.color.a : 1f;
		}
	}
}

using UnityEngine;

/// <summary>
/// A star on a diploma; a locked star is drawn greyed.
/// </summary>
public class Star : MonoBehaviour
{
	public UISprite sprite;
	public Color lockedColor = new Color(0.3f, 0.3f, 0.3f, 1f);

	private bool _locked;

	public bool locked
	{
		get { return _locked; }
		set
		{
			_locked = value;
			sprite.color = value ? lockedColor : Color.white;
		}
	}
}

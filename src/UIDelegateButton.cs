using UnityEngine;

/// <summary>
/// A button that raises Press when pressed and Release when let go, with the data it was given.
/// </summary>
public class UIDelegateButton : MonoBehaviour
{
	public delegate void ButtonEvent(UIDelegateButton button, object data);

	public event ButtonEvent Press;
	public event ButtonEvent Release;

	private object _data;

	public void SetData(object data)
	{
		_data = data;
	}

	private void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			if (Press != null)
			{
				Press(this, _data);
			}
		}
		else if (Release != null)
		{
			Release(this, _data);
		}
	}
}

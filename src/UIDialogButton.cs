using UnityEngine;

/// <summary>
/// A dialog's button: a click raises OnClickEvent.
/// </summary>
public class UIDialogButton : MonoBehaviour
{
	public delegate void EventDelegate();

	public event EventDelegate OnClickEvent;

	private void OnClick()
	{
		if (OnClickEvent != null)
		{
			OnClickEvent();
		}
	}
}

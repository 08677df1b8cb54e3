using UnityEngine;

/// <summary>
/// Base of the popups PopupManager opens: _Init runs at Start, HandlePopupOpened once the popup
/// has started, HandlePopupClose (which cleans up) when PopupManager closes it.
/// </summary>
public abstract class BasePopup : MonoBehaviour
{
	private void Start()
	{
		_Init();
	}

	protected virtual void _Init()
	{
	}

	protected virtual void _Cleanup()
	{
	}

	public virtual void HandlePopupOpened()
	{
	}

	public virtual void HandlePopupClose()
	{
		_Cleanup();
	}
}

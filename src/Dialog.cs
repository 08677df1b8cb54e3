using UnityEngine;

/// <summary>
/// Base of the dialogs: PopupManager calls Open when it opens one and Close when it closes it.
/// </summary>
public abstract class Dialog : MonoBehaviour
{
	public virtual void Open()
	{
	}

	public virtual void Close()
	{
	}
}

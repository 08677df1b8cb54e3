using UnityEngine;
using Callbacks;

/// <summary>
/// Forwards a click on its object (and, with includeChildren, on any child) to OnClickEvent.
/// </summary>
public class UIButtonDelegate : MonoBehaviour
{
	private const string CLICK = "CLICK";

	public event EventCallback OnClickEvent;

	public bool includeChildren;

	private void Start()
	{
		if (includeChildren)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				UIButtonDelegate child = transform.GetChild(i).gameObject.AddComponent<UIButtonDelegate>();
				child.includeChildren = true;
				child.OnClickEvent += _HandleChildClick;
			}
		}
	}

	private void OnClick()
	{
		_Dispatch();
	}

	private void _HandleChildClick(EventData e)
	{
		_Dispatch();
	}

	private void _Dispatch()
	{
		if (OnClickEvent != null)
		{
			OnClickEvent(new EventData(CLICK, gameObject));
		}
	}
}

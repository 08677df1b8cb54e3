using System;
using UnityEngine;

/// <summary>
/// Raises OnToggleEvent with the new value whenever the UIToggle on its object changes.
/// </summary>
public class UIEventToggle : MonoBehaviour
{
	public event Action<bool> OnToggleEvent;

	private UIToggle _toggle;

	private void Awake()
	{
		_toggle = GetComponent<UIToggle>();
		_toggle.onChange.Add(new EventDelegate(_OnChange));
	}

	private void _OnChange()
	{
		if (OnToggleEvent != null)
		{
			OnToggleEvent(_toggle.value);
		}
	}
}

// Stand-in for NGUI's UIButton, UIImageButton and UIToggle (plain: they keep their state; OnClick, as NGUI's UICamera sends it, runs the delegates)
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	static UIButton _current;

	public string disabledSprite;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	[SerializeField] string _normalSprite;
	[SerializeField] bool _isEnabled = true;

	public bool isEnabled
	{
		get { return enabled && _isEnabled; }
		// Disabling here only turns the collider off; NGUI's UIButton also switches to its
		// disabled state, showing disabledSprite.
		set { _isEnabled = value; if (collider != null) collider.enabled = value; }
	}

	public string normalSprite
	{
		get { return _normalSprite; }
		set { _normalSprite = value; }
	}

	protected virtual void OnClick()
	{
		if (_current == null && isEnabled)
		{
			_current = this;
			EventDelegate.Execute(onClick);
			_current = null;
		}
	}
}

public class UIImageButton : MonoBehaviour
{
	[SerializeField] bool _isEnabled = true;

	public bool isEnabled
	{
		get { return _isEnabled; }
		set { _isEnabled = value; if (collider != null) collider.enabled = value; }
	}
}

public class UIToggle : MonoBehaviour
{
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool _isActive;
	bool _started;

	public bool value
	{
		get { return _started ? _isActive : startsActive; }
		set { Set(value); }
	}

	void Start()
	{
		_isActive = !startsActive;
		_started = true;
		Set(startsActive);
	}

	void OnClick()
	{
		if (enabled)
			value = !value;
	}

	void Set(bool state)
	{
		if (!_started)
		{
			_isActive = state;
			startsActive = state;
		}
		else if (_isActive != state)
		{
			_isActive = state;
			EventDelegate.Execute(onChange);
		}
	}
}

using System;
using UnityEngine;

/// <summary>
/// Typewriter timing for the UILabel on its object: when the label gets new text, StartTyping is
/// raised, and StopTyping once the text has been typed at charsPerSecond.
/// </summary>
public class UITypingLabel : MonoBehaviour
{
	public event Action StartTyping;
	public event Action StopTyping;

	public float charsPerSecond = 20f;

	private UILabel _label;
	private string _text;
	private float _typed;
	private bool _typing;

	private void Awake()
	{
		_label = GetComponent<UILabel>();
		_text = _label.text;
	}

	private void Update()
	{
		if (_label.text != _text)
		{
			_text = _label.text;
			_typed = 0f;
			_typing = true;
			if (StartTyping != null)
			{
				StartTyping();
			}
		}
		if (_typing)
		{
			_typed += charsPerSecond * Time.deltaTime;
			if (_typed >= _text.Length)
			{
				_typing = false;
				if (StopTyping != null)
				{
					StopTyping();
				}
			}
		}
	}
}

/*
 * Keeps a UILabel's font matched to the current language. It records the label's font and size
 * when the component wakes. It then asks FontManager for a replacement once immediately, and again
 * whenever the selected-language event or an event named after the original font fires.
 */
using UnityEngine;
using Commands;

public class UIFontChanger : MonoBehaviour
{
	#region Private Variables

	private UILabel _label;
	private Object _originalFont;
	private int _originalFontSize;

	#endregion

	#region Unity Methods

	private void Awake()
	{
		_label = GetComponent<UILabel>();
		_originalFont = _label.ambigiousFont;
		_originalFontSize = _label.fontSize;
		Singleton<EventManager>.Instance.AddEventListener(LanguageManager.SELECTED_LANGUAGE_VAR_NAME, _HandleLanguageUpdated);
		Singleton<EventManager>.Instance.AddEventListener(_originalFont.name, _HandleLanguageUpdated);
		_HandleLanguageUpdated(null);
	}

	private void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(LanguageManager.SELECTED_LANGUAGE_VAR_NAME, _HandleLanguageUpdated);
			Singleton<EventManager>.Instance.RemoveEventListener(_originalFont.name, _HandleLanguageUpdated);
		}
	}

	#endregion

	#region Public Methods

	public void UpdateLabel()
	{
		_UpdateLabel();
	}

	#endregion

	#region Private Methods

	private void _HandleLanguageUpdated(EventData e)
	{
		_UpdateLabel();
	}

	private void _UpdateLabel()
	{
		if (_label != null)
		{
			// The font and size recorded in Awake are passed on every call, so each call starts
			// from the label's original font.
			Singleton<FontManager>.Instance.GetReplacementFont(_label, _originalFont, _originalFontSize);
		}
	}

	#endregion
}

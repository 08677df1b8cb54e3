/*
 * Fills a UILabel with the translation for languageID at start and again whenever the
 * selected-language event fires. It also makes sure the object has a UIFontChanger.
 */
using UnityEngine;
using Commands;

public class UILanguageLabel: MonoBehaviour
{
	public string languageID;

	private UILabel _label;

	private void Start()
	{
		_label = GetComponent<UILabel>();
		Singleton<EventManager>.Instance.AddEventListener(Constant.SELECTED_LANGUAGE_VAR_NAME, _HandleLanguageUpdated);
		_HandleLanguageUpdated(null);

		//Make sure there's a UIFontChanger
		if (gameObject.GetComponent<UIFontChanger>() == null)
		{
			gameObject.AddComponent<UIFontChanger>();
		}
	}

	private void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(Constant.SELECTED_LANGUAGE_VAR_NAME, _HandleLanguageUpdated);
		}
	}

	public void UpdateLabel()
	{
		_UpdateLabel();
	}

	#region Private Methods

	private void _HandleLanguageUpdated(EventData e)
	{
		_UpdateLabel();
	}

	private void _UpdateLabel()
	{
		if (_label != null)
		{
			// An id missing from the table shows as <<<id>>>.
			_label.text = LanguageManager.Instance.GetById(languageID);
		}
	}

	#endregion
}

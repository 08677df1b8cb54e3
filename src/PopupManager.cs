/*
 * Opens popups from the prefab paths that RegisterPopup stores, adds each under layer and tracks
 * it until it closes. A closed popup is destroyed. Each open and close dispatches OPEN or CLOSED
 * with the popup's name. The last popup in the tracked lists is the top one. Init has to run
 * before DIALOG_CLOSE can close anything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;

/// <summary>
/// Popup stack: popups are registered by name with their prefab path, loaded and opened as children
/// of the layer, and destroyed when closed. Dialogs opened here close on DIALOG_CLOSE.
/// </summary>
public class PopupManager : Singleton<PopupManager>
{
	public GameObject layer;

	private Dictionary<string, string> _prefabPaths = new Dictionary<string, string>();
	/// <summary>
	/// Parallel to _openNames: entry i of each list is the same popup, so both are added and
	/// removed together and a popup's name is found at its index.
	/// </summary>
	private List<GameObject> _openPopups = new List<GameObject>();
	private List<string> _openNames = new List<string>();

	public int openPopupCount
	{
		get { return _openPopups.Count; }
	}

	public void RegisterPopup(string name, string prefabPath, bool modal)
	{
		_prefabPaths[name] = prefabPath;
	}

	public void Init()
	{
		Singleton<EventManager>.Instance.AddEventListener(AppKeyConstant.DIALOG_CLOSE, _HandleDialogClose);
	}

	public GameObject openPopup(string name, bool modal)
	{
		string path;
		if (!_prefabPaths.TryGetValue(name, out path))
		{
			Debug.LogError("popup not registered: " + name);
			return null;
		}
		GameObject popup = NGUITools.AddChild(layer, (GameObject)Resources.Load(path, typeof(GameObject)));
		_openPopups.Add(popup);
		_openNames.Add(name);
		Debug.Log("popup open: " + name);

		Dialog dialog = popup.GetComponent<Dialog>();
		if (dialog != null)
		{
			dialog.Open();
		}
		BasePopup basePopup = popup.GetComponent<BasePopup>();
		if (basePopup != null)
		{
			StartCoroutine(_NotifyOpened(basePopup));
		}

		Singleton<EventManager>.Instance.DispatchEvent(new EventData(OpenRequestEvent.OPEN, name));
		return popup;
	}

	public void ClosePopup(GameObject popup)
	{
		// A popup not found here, such as one already closed, returns at once, so closing twice
		// neither destroys again nor dispatches CLOSED again.
		int index = _openPopups.IndexOf(popup);
		if (index < 0)
		{
			return;
		}
		string name = _openNames[index];
		_openPopups.RemoveAt(index);
		_openNames.RemoveAt(index);

		// The popup hears of its close before Destroy is called and before CLOSED is dispatched.
		BasePopup basePopup = popup.GetComponent<BasePopup>();
		if (basePopup != null)
		{
			basePopup.HandlePopupClose();
		}
		Dialog dialog = popup.GetComponent<Dialog>();
		if (dialog != null)
		{
			dialog.Close();
		}
		Destroy(popup);
		Debug.Log("popup close: " + name);

		Singleton<EventManager>.Instance.DispatchEvent(new EventData(OpenRequestEvent.CLOSED, name));
	}

	public void _CloseTopPopup()
	{
		if (_openPopups.Count > 0)
		{
			ClosePopup(_openPopups[_openPopups.Count - 1]);
		}
	}

	// A popup's Start runs on the frame after it is made, so it is told it opened one frame later.
	private IEnumerator _NotifyOpened(BasePopup popup)
	{
		yield return null;
		// The popup may have been closed within that frame, so only one still tracked as open is
		// told it opened.
		if (popup != null && _openPopups.Contains(popup.gameObject))
		{
			popup.HandlePopupOpened();
		}
	}

	private void _HandleDialogClose(EventData e)
	{
		// Searches from the top and closes just one dialog per event. For example, with open
		// popups [A dialog, B, C dialog] it closes only C.
		for (int i = _openPopups.Count - 1; i >= 0; i--)
		{
			if (_openPopups[i].GetComponent<Dialog>() != null)
			{
				ClosePopup(_openPopups[i]);
				return;
			}
		}
	}
}

using System.Collections.Generic;
using G;
using Callbacks;

/// <summary>
/// Event bus keyed by event name. VarManager uses it too: a variable's listeners wait on the
/// variable's name.
/// </summary>
public class EventManager : Singleton<EventManager>
{
	private Dictionary<string, List<EventCallback>> _listeners = new Dictionary<string, List<EventCallback>>();

	public void AddEventListener(string type, EventCallback listener)
	{
		List<EventCallback> list;
		if (!_listeners.TryGetValue(type, out list))
		{
			list = new List<EventCallback>();
			_listeners[type] = list;
		}
		list.Add(listener);
	}

	public void RemoveEventListener(string type, EventCallback listener)
	{
		List<EventCallback> list;
		if (_listeners.TryGetValue(type, out list))
		{
			list.Remove(listener);
		}
	}

	public bool HasEventListener(string type, EventCallback listener)
	{
		List<EventCallback> list;
		return _listeners.TryGetValue(type, out list) && list.Contains(listener);
	}

	/// <summary>
	/// Calls the listeners in the order they were added. A listener added while the event is being
	/// sent waits for the next one; a listener removed meanwhile is not called.
	/// </summary>
	public void DispatchEvent(EventData e)
	{
		List<EventCallback> list;
		if (!_listeners.TryGetValue(e.type, out list) || list.Count == 0)
		{
			return;
		}
		EventCallback[] current = list.ToArray();
		foreach (EventCallback listener in current)
		{
			if (list.Contains(listener))
			{
				listener(e);
			}
		}
	}
}

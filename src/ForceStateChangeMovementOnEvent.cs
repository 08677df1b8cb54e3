/*
 * When the event chosen in the inspector fires, moves this object through StateChangeMovement to
 * the given label, instantly if the instant flag is set.
 */
using UnityEngine;

public class ForceStateChangeMovementOnEvent : MonoBehaviour
{
	public EventPicker eventName;
	public string label;
	public bool instant = false;

	void Start ()
	{
		Singleton<EventManager>.Instance.AddEventListener(eventName.selected, OnEvent);

	}

	void OnDestroy ()
	{
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (eventName.selected, OnEvent);
		}
	}

	private void OnEvent (EventData e)
	{
		StateChangeMovement.MoveExternal (gameObject, label, instant);
	}
}

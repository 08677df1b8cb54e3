/*
 * Moves its object to targetPosition. On every StateChangeEvent.CHANGE it tweens there when the
 * new state name is in states, and MoveExternal moves each component on an object whose label
 * matches. Listening starts in Awake, and OnDestroy stops it only while the EventManager still
 * exists.
 */
using System;
using UnityEngine;

/// <summary>
/// Moves its object to targetPosition when the state becomes one of states, or when it is moved
/// by its label.
/// </summary>
public class StateChangeMovement : MonoBehaviour
{
	public const string STATE_BUTTON_DISABLED = "STATE_BUTTON_DISABLED";

	public string label;
	public string[] states = new string[0];
	public Vector3 targetPosition;
	public float time = 0.3f;

	public bool atTargetPos
	{
		// True once a tween has finished or an instant move has set the position; while a tween is
		// under way it reads false.
		get { return transform.localPosition == targetPosition; }
	}

	void Awake()
	{
		Singleton<EventManager>.Instance.AddEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
	}

	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
		}
	}

	private void _HandleStateChange(EventData e)
	{
		_MoveForState(((StateChangeEvent)e).stateName);
	}

	protected virtual void _MoveForState(string state)
	{
		// An empty states array never matches, so such a component moves only through MoveExternal
		// or a direct Move call.
		if (Array.IndexOf(states, state) >= 0)
		{
			Move();
		}
	}

	public virtual void Move(bool forceInstantTween = false)
	{
		if (forceInstantTween)
		{
			transform.localPosition = targetPosition;
		}
		else
		{
			iTween.MoveTo(gameObject, iTween.Hash("position", targetPosition, "islocal", true, "time", time, "easetype", iTween.EaseType.linear));
		}
	}

	public static void MoveExternal(GameObject target, string label, bool instant)
	{
		foreach (StateChangeMovement move in target.GetComponents<StateChangeMovement>())
		{
			if (move.label == label)
			{
				move.Move(instant);
			}
		}
	}
}

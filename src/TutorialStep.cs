using System;
using UnityEngine;

/// <summary>
/// One step of a tutorial, on its own object under the tutorial's. The tutorial calls StartStep
/// when the step's turn comes; the step reports StepDone once, through _TutorialStepDone.
/// </summary>
public class TutorialStep : MonoBehaviour
{
	public event Action<TutorialStep> StepDone;

	private string _waitedEvent;

	public virtual void StartStep()
	{
	}

	/// <summary>
	/// The step ends on the first such event that _Accepts.
	/// </summary>
	protected void _WaitForEvent(string eventName)
	{
		_waitedEvent = eventName;
		Singleton<EventManager>.Instance.AddEventListener(eventName, _HandleWaitedEvent);
	}

	protected virtual bool _Accepts(EventData e)
	{
		return true;
	}

	protected virtual void _TutorialStepDone()
	{
		_StopWaiting();
		if (StepDone != null)
		{
			StepDone(this);
		}
	}

	protected virtual void OnDestroy()
	{
		_StopWaiting();
	}

	private void _HandleWaitedEvent(EventData e)
	{
		if (_Accepts(e))
		{
			_TutorialStepDone();
		}
	}

	private void _StopWaiting()
	{
		if (_waitedEvent != null && Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(_waitedEvent, _HandleWaitedEvent);
		}
		_waitedEvent = null;
	}
}

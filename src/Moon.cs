/*
 * A hidden moon that appears when the PROPS_MOON variable reaches 7. Start records the scene
 * position as the target, then parks the object inactive at y = -1000. A PROPS_MOON change event
 * at 7 activates it and tweens it back to that position over 2 seconds, regardless of time scale.
 * RESET_GAME hides it again.
 */
using System.Collections;
using App.Definitions;
using G;
using UnityEngine;

public class Moon : MonoBehaviour
{
	private Vector3 _hidePositon;

	private bool _visible;

	void Start ()
	{
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _HandleResetGame);
		Singleton<EventManager>.Instance.AddEventListener(VarName.PROPS_MOON, _HandlePropsChanged);

		_hidePositon = transform.localPosition;

		_Reset();
	}

	void OnDestroy ()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _HandleResetGame);
			Singleton<EventManager>.Instance.RemoveEventListener(VarName.PROPS_MOON, _HandlePropsChanged);
		}
	}

	private void _Reset ()
	{
		_visible = false;
		gameObject.SetActive(false);

		Vector3 pos = _hidePositon;
		pos.y = -1000;
		gameObject.transform.localPosition = pos;
	}

	private void _HandleResetGame (EventData e)
	{
		_Reset();
	}

	private void _HandlePropsChanged (EventData e)
	{
		// _visible keeps repeated change events from restarting the tween.
		if (!_visible && Singleton<VarManager>.Instance.GetVar<int>(VarName.PROPS_MOON) == 7)
		{
			_visible = true;
			gameObject.SetActive(true);
			Hashtable iTweenArgs = new Hashtable();
			iTweenArgs.Add(iTween.Hash.time, 2);
			iTweenArgs.Add(iTween.Hash.position, _hidePositon);
			iTweenArgs.Add(iTween.Hash.ignoretimescale, true);
			iTween.MoveTo(gameObject, iTweenArgs);
		}
	}
}

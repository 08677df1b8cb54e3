using System.Collections;
using App.Definitions;
using G;
using UnityEngine;

/// <summary>
/// The scene's transition curtain: on CLOSE_CURTAIN it closes and sends CURTAIN_CLOSED, then opens
/// and sends CURTAIN_OPENED.
/// </summary>
public class Curtain : MonoBehaviour
{
	public float time = 0.5f;

	void Awake()
	{
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CLOSE_CURTAIN, _HandleCloseCurtain);
	}

	private void _HandleCloseCurtain(EventData e)
	{
		StartCoroutine(_CloseAndOpen());
	}

	private IEnumerator _CloseAndOpen()
	{
		yield return new WaitForSeconds(time);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CURTAIN_CLOSED));
		yield return new WaitForSeconds(time);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CURTAIN_OPENED));
	}
}

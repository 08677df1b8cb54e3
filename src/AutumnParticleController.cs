/*
 * Plays both particle systems while the game type is MAIN and stops them for any other type,
 * switching on each GAME_TYPE_CHANGED event; the listener is removed on destroy if the
 * EventManager still exists.
 */
using UnityEngine;
using App.Definitions;
using Game.Progression;
using G;

public class AutumnParticleController : MonoBehaviour 
{
	public ParticleSystem autPart1;
	public ParticleSystem autPart2;

	// Use this for initialization
	void Start () 
	{
		Singleton <EventManager>.Instance.AddEventListener(GameEvent.GAME_TYPE_CHANGED, _HandleGameTypeChanged);
	}
	
	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.GAME_TYPE_CHANGED, _HandleGameTypeChanged);
		}
	}
	
	void _HandleGameTypeChanged(EventData notification)
	{
		// The event payload is a boxed int that holds the GameType value.
		GameType type = (GameType)((int)notification.data);
		
		if (type != GameType.MAIN)
		{
			autPart1.Stop();
			autPart2.Stop();
		}
		else
		{
			autPart1.Play();
			autPart2.Play();
		}
	}
}

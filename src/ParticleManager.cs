/*
 * Drives scene particle systems from effect events. Snow starts only when the SNOW_EFFECT setting
 * variable is true, confetti plays and stops unconditionally, and a game reset clears any snow
 * particles already emitted. Listeners are added in Start and removed in OnDestroy when the event
 * manager singleton still exists.
 */
using App.Definitions;
using G;
using UnityEngine;

public class ParticleManager : MonoBehaviour
{

	public ParticleSystem snow;
	public ParticleSystem dust;
	public ParticleSystem confetti;

	// Use this for initialization
	void Start ()
	{
		Singleton<EventManager>.Instance.AddEventListener(EffectEvent.SNOW_START, _HandleSnowStart);
		Singleton<EventManager>.Instance.AddEventListener(EffectEvent.SNOW_STOP, _HandleSnowStop);
		Singleton<EventManager>.Instance.AddEventListener(EffectEvent.WIND_START, _HandleWindStart);
		Singleton<EventManager>.Instance.AddEventListener(EffectEvent.WIND_STOP, _HandleWindStop);
		Singleton<EventManager>.Instance.AddEventListener(EffectEvent.CONFETTI_START, _HandleConfettiStart);
		Singleton<EventManager>.Instance.AddEventListener(EffectEvent.CONFETTI_STOP, _HandleConfettiStop);
		
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _HandleResetGame);
	}

	void OnDestroy ()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(EffectEvent.SNOW_START, _HandleSnowStart);
			Singleton<EventManager>.Instance.RemoveEventListener(EffectEvent.SNOW_STOP, _HandleSnowStop);
			Singleton<EventManager>.Instance.RemoveEventListener(EffectEvent.WIND_START, _HandleWindStart);
			Singleton<EventManager>.Instance.RemoveEventListener(EffectEvent.WIND_STOP, _HandleWindStop);
			Singleton<EventManager>.Instance.RemoveEventListener(EffectEvent.CONFETTI_START, _HandleConfettiStart);
			Singleton<EventManager>.Instance.RemoveEventListener(EffectEvent.CONFETTI_STOP, _HandleConfettiStop);
			
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _HandleResetGame);
		}
	}

	private void _HandleSnowStart (EventData e)
	{
		// The setting is checked only at start, so turning it off mid-snow does not stop a running
		// effect; SNOW_STOP stops snow regardless of the setting.
		if (Singleton<VarManager>.Instance.GetVar<bool>(VarName.SNOW_EFFECT))
		{
			snow.Play();
		}
	}
	
	private void _HandleSnowStop (EventData e)
	{
		snow.Stop();
	}
	
	private void _HandleResetGame (EventData e)
	{
		// Clear removes the live particles at once, unlike Stop, which lets them fade out.
		snow.Clear();
	}
	
	private void _HandleConfettiStart (EventData e)
	{
		confetti.Play();
	}
	
	private void _HandleConfettiStop (EventData e)
	{
		confetti.Stop();
	}
	
	private void _HandleWindStart (EventData e)
	{
	
	}
	
	private void _HandleWindStop (EventData e)
	{
	
	}
}

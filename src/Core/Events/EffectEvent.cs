/*
 * Weather and particle effect event names; confetti, snow and wind each have a START and a STOP
 * name, sent as separate events.
 */
using G;

/// <summary>
/// Weather and particle effect events.
/// </summary>
public class EffectEvent : EventData
{
	public const string CONFETTI_START = "CONFETTI_START";
	public const string CONFETTI_STOP = "CONFETTI_STOP";
	public const string SNOW_START = "SNOW_START";
	public const string SNOW_STOP = "SNOW_STOP";
	public const string WIND_START = "WIND_START";
	public const string WIND_STOP = "WIND_STOP";

	public EffectEvent(string type, object data = null) : base(type, data)
	{
	}
}

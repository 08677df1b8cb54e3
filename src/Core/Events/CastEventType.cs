/*
 * Cast effect event names: an effect's start and completion, plus DARK_CLOUDS and DARK_SKY cues,
 * each with its own _DONE name sent as a separate event.
 */
using G;

/// <summary>
/// Cast effect events.
/// </summary>
public class CastEventType : EventData
{
	public const string CAST_EFFECT_COMPLETE = "CAST_EFFECT_COMPLETE";
	public const string CAST_EFFECT_STARTED = "CAST_EFFECT_STARTED";
	public const string DARK_CLOUDS = "DARK_CLOUDS";
	public const string DARK_CLOUDS_DONE = "DARK_CLOUDS_DONE";
	public const string DARK_SKY = "DARK_SKY";
	public const string DARK_SKY_DONE = "DARK_SKY_DONE";

	public CastEventType(string type, object data = null) : base(type, data)
	{
	}
}

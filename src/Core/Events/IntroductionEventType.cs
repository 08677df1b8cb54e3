/*
 * Event names for an enemy's introduction; CAST, FEED_FORWARD and INTRODUCTION come as START and
 * STOP pairs, each half its own key.
 */
using G;

/// <summary>
/// Events of an enemy's introduction.
/// </summary>
public class IntroductionEventType : EventData
{
	public const string BIRD_HIT = "BIRD_HIT";
	public const string BIRD_SQUAWK = "BIRD_SQUAWK";
	public const string CAST_START = "CAST_START";
	public const string CAST_STOP = "CAST_STOP";
	public const string FEED_FORWARD_START = "FEED_FORWARD_START";
	public const string FEED_FORWARD_STOP = "FEED_FORWARD_STOP";
	public const string INTRODUCTION_START = "INTRODUCTION_START";
	public const string INTRODUCTION_STOP = "INTRODUCTION_STOP";
	public const string LAUGH_START = "LAUGH_START";
	public const string LIGHTNING_START = "LIGHTNING_START";
	public const string ZAPPED = "ZAPPED";

	/// <summary>
	/// type is EventManager's routing key; data defaults to null and reaches listeners as object.
	/// </summary>
	public IntroductionEventType(string type, object data = null) : base(type, data)
	{
	}
}

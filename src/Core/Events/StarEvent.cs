/*
 * Star and diploma event names; STAR_EARNED and STAR_EARNED_COMPLETE are separate keys, so a
 * listener on one never hears the other.
 */
using G;

/// <summary>
/// Star and diploma events.
/// </summary>
public class StarEvent : EventData
{
	public const string COMPLETED = "COMPLETED";
	public const string CREATE_STAR = "CREATE_STAR";
	public const string SHOW_COMPLETED_CHECK = "SHOW_COMPLETED_CHECK";
	public const string STAR_EARNED = "STAR_EARNED";
	public const string STAR_EARNED_COMPLETE = "STAR_EARNED_COMPLETE";

	public StarEvent(string type, object data = null) : base(type, data)
	{
	}
}

/*
 * Power-up event names; the two MINIBASE_VINE names are separate keys, so a vine piece and a vine
 * top spawning reach different listeners.
 */
using G;

/// <summary>
/// Power-up events.
/// </summary>
public class PowerUpEvent : EventData
{
	public const string EXTRA_MANA = "EXTRA_MANA";
	public const string MINIBASE_VINE_PIECE_SPAWNED = "MINIBASE_VINE_PIECE_SPAWNED";
	public const string MINIBASE_VINE_TOP_SPAWNED = "MINIBASE_VINE_TOP_SPAWNED";

	public PowerUpEvent(string type, object data = null) : base(type, data)
	{
	}
}

using G;

/// <summary>
/// The minibase power-up spawned.
/// </summary>
public class MinibaseSpawnedEvent : EventData
{
	public const string MINIBASE_SPAWNED = "MINIBASE_SPAWNED";

	public MinibaseSpawnedEvent(string type, object data = null) : base(type, data)
	{
	}
}

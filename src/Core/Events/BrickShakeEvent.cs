using G;

/// <summary>
/// Brick shake events.
/// </summary>
public class BrickShakeEvent : EventData
{
	public const string START_LARGE_BRICK_SHAKE = "START_LARGE_BRICK_SHAKE";

	public BrickShakeEvent(string type, object data = null) : base(type, data)
	{
	}
}

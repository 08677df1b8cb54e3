using G;

/// <summary>
/// Camera movement; the data is the new position.
/// </summary>
public class MoveEvent : EventData
{
	public const string MOVE = "MOVE";

	public MoveEvent(string type, object data = null) : base(type, data)
	{
	}
}

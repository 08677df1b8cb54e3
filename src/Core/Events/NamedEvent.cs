using G;

/// <summary>
/// An animation played; the data is its name.
/// </summary>
public class NamedEvent : EventData
{
	public const string ANIMATION = "ANIMATION";

	public NamedEvent(string type, object data = null) : base(type, data)
	{
	}
}

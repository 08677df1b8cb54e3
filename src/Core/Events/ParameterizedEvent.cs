using G;

/// <summary>
/// An event whose one parameter travels as its data.
/// </summary>
public class ParameterizedEvent : EventData
{
	public ParameterizedEvent(string type, object param) : base(type, param)
	{
	}
}

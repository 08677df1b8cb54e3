using G;

/// <summary>
/// A shop item renderer was clicked; the data is the renderer.
/// </summary>
public class ItemClickEvent : EventData
{
	public const string CLICK = "CLICK";

	public ItemClickEvent(string type, object data = null) : base(type, data)
	{
	}
}

namespace G
{
	/// <summary>
	/// What EventManager hands to each listener: the event's name and what it carries.
	/// </summary>
	public class EventData
	{
		public string type;
		public object data;

		public EventData(string type, object data = null)
		{
			this.type = type;
			this.data = data;
		}
	}
}

using G;

namespace H
{
	public delegate void EventCallback(EventData e);
}

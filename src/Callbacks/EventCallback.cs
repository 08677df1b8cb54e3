/*
 * Callback taking an EventData, the same shape as the event listeners here.
 */
using G;

namespace Callbacks
{
	public delegate void EventCallback(EventData e);
}

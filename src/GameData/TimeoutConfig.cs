/*
 * A timeout for NetConnect. Server and Id form its key, Seconds is the delay counted from
 * SetTimeout, and OnTimeout runs once on expiry unless the timeout is reset first.
 */
namespace GameData
{
	public class TimeoutConfig
	{
		public ServerType Server;
		public int Id;
		public Callbacks.VoidCallback OnTimeout;
		public float Seconds;

		public TimeoutConfig(ServerType server, int id, Callbacks.VoidCallback onTimeout, float seconds)
		{
			Server = server;
			Id = id;
			OnTimeout = onTimeout;
			Seconds = seconds;
		}
	}
}

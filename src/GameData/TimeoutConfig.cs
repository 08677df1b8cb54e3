namespace GameData
{
	public class TimeoutConfig
	{
		public ServerType Server;
		public int Id;
		public H.VoidCallback OnTimeout;
		public float Seconds;

		public TimeoutConfig(ServerType server, int id, H.VoidCallback onTimeout, float seconds)
		{
			Server = server;
			Id = id;
			OnTimeout = onTimeout;
			Seconds = seconds;
		}
	}
}

namespace GameData
{
	public static class Domain
	{
		// Resolved by Dns.GetHostAddresses, which answers an address literal without a lookup; NetConnect
		// then goes where UnityEngine.StandIn.Hosts maps "127.0.0.1:20010".
		public const string PVP_DOMAIN = "127.0.0.1";
	}
}

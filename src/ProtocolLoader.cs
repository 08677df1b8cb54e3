using Shop;

/// <summary>
/// The user agreement's text, read from its config.
/// </summary>
public class ProtocolLoader
{
	private const string PROTOCOL_FILE = "Protocol.txt";

	public string LoadProtocol()
	{
		return ConfigLoader._ReadConfig(PROTOCOL_FILE);
	}
}

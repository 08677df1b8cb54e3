using GameData;

namespace Callbacks
{
	/// <summary>
	/// Handles one message from the PvP server.
	/// </summary>
	public delegate void MessageHandler(NetMessage message);
}

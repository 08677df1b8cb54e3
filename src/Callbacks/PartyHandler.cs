using GameData;

namespace Callbacks
{
	/// <summary>
	/// Told of a PvP room and its party.
	/// </summary>
	public delegate void PartyHandler(RoomState room);
}

/*
 * In-game item event names: adding a life, raising the score and a VIP level update.
 */
using G;

/// <summary>
/// In-game item events.
/// </summary>
public class ItemEvent : EventData
{
	public const string ADD_LIFE = "ADD_LIFE";
	public const string INCREASE_SCORE = "INCREASE_SCORE";
	public const string VIP_LEVEL_UPDATE = "VIP_LEVEL_UPDATE";

	public ItemEvent(string type, object data = null) : base(type, data)
	{
	}
}

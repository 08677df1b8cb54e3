using G;

/// <summary>
/// Sent as CHANGE when the game state changes.
/// </summary>
public class StateChangeEvent : EventData
{
	public const string CHANGE = "CHANGE";

	public string stateName;
	public string prevStateName;

	public StateChangeEvent(string type, string stateName, string prevStateName) : base(type, stateName)
	{
		this.stateName = stateName;
		this.prevStateName = prevStateName;
	}
}

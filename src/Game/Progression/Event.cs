namespace Game.Progression
{
	/// <summary>
	/// Base of the payloads handed to a brick's state (LevelComponent and its kinds).
	/// </summary>
	public class Event
	{
	}
}

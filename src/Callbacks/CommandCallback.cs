namespace Callbacks
{
	/// <summary>
	/// Called when a command is done, with its result and any data it hands on.
	/// </summary>
	public delegate void CommandCallback(string result, object data);
}

namespace Commands
{
	/// <summary>
	/// Icon shown beside a task goal's text.
	/// </summary>
	public enum OrnamentType
	{
		HEIGHT,
		BRICK,
		LIFE
	}
}

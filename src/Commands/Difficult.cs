namespace Commands
{
	/// <summary>
	/// Kind of a task level's goal: ClassicSubject or LifeSubject.
	/// </summary>
	public enum Difficult
	{
		CLASSIC,
		LIFE
	}
}

namespace Audio
{
	/// <summary>
	/// A clip to register: its key, its path under Resources and how it plays.
	/// </summary>
	public class ClipDefinition
	{
		public readonly string key;
		public readonly string path;
		public readonly float volume;
		public readonly float pitch;
		public readonly int priority;

		public ClipDefinition(string key, string path, float volume = 1f, float pitch = 1f, int priority = 128)
		{
			this.key = key;
			this.path = path;
			this.volume = volume;
			this.pitch = pitch;
			this.priority = priority;
		}
	}
}

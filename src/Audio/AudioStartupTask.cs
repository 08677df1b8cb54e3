namespace Audio
{
	/// <summary>
	/// A startup task (AudioRegistrar's base).
	/// </summary>
	public abstract class AudioStartupTask : G.StartupTask
	{
		public AudioStartupTask(CommandLink onSuccess, CommandLink onFailure) : base(onSuccess, onFailure)
		{
		}
	}
}

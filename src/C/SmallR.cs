namespace C
{
	/// <summary>
	/// A startup task (AudioRegistrar's base).
	/// </summary>
	public abstract class r : G.StartupTask
	{
		public r(CommandLink onSuccess, CommandLink onFailure) : base(onSuccess, onFailure)
		{
		}
	}
}

namespace G
{
	/// <summary>
	/// One step of the start, run once by GameFlow.
	/// </summary>
	public abstract class StartupTask : Commands.CommandBase
	{
		public StartupTask(CommandLink onSuccess = null, CommandLink onFailure = null) : base(onSuccess, onFailure)
		{
		}
	}
}

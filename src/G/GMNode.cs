/*
 * Abstract startup task that hands its success and failure links to StartupTask.
 */
namespace G
{
	public abstract class GMNode : StartupTask
	{
		public GMNode(CommandLink onSuccess, CommandLink onFailure) : base(onSuccess, onFailure)
		{
		}
	}
}

/*
 * Base for action commands; both links pass unchanged to G.StartupTask.
 */
namespace Core.Actions
{
	public abstract class ActionCommand : G.StartupTask
	{
		public ActionCommand(CommandLink onSuccess, CommandLink onFailure) : base(onSuccess, onFailure)
		{
		}
	}
}

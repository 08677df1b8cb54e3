/*
 * Result strings for commands; CommandBase routes FAIL to the error callback.
 */
namespace Commands
{
	public static class CommandCompleteStatus
	{
		public const string SUCCESS = "SUCCESS";
		public const string FAIL = "FAIL";
	}
}

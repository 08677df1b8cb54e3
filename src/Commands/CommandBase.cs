using Callbacks;

namespace Commands
{
	/// <summary>
	/// A command: Execute does the work and _CommandDone reports the result to the callback, or to
	/// the error callback when the result is FAIL.
	/// </summary>
	public abstract class CommandBase
	{
		private CommandCallback _callback;
		private CommandCallback _errorCallback;
		private CommandCallback _next;

		public CommandBase(CommandCallback callback = null, CommandCallback errorCallback = null)
		{
			_callback = callback;
			_errorCallback = errorCallback;
		}

		public abstract void Execute();

		/// <summary>
		/// Executes, then calls next once: when the command reports done, or when Execute returns
		/// if it never reports.
		/// </summary>
		public void Execute(CommandCallback next)
		{
			_next = next;
			Execute();
			_CallNext(null, null);
		}

		protected void _CommandDone(string status, object data = null)
		{
			CommandCallback callback = status == CommandCompleteStatus.FAIL ? _errorCallback : _callback;
			if (callback != null)
			{
				callback(status, data);
			}
			_CallNext(status, data);
		}

		private void _CallNext(string status, object data)
		{
			CommandCallback next = _next;
			_next = null;
			if (next != null)
			{
				next(status, data);
			}
		}
	}
}

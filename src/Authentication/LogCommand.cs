/*
 * Holds a helper that prepends the shared log prefix to text and writes it through NELogger; the
 * command's Execute performs no work.
 */
namespace Authentication
{
    using Strings;
    using UnityEngine;

    public class LogCommand : global::Commands.CommandBase
    {
        public LogCommand(global::Callbacks.CommandCallback callback = null, global::Callbacks.CommandCallback errorCallback = null) : base(callback, errorCallback)
        {
        }

        public override void Execute()
        {
        }

        private void LogMessage(string message)
        {
            // The prefix comes first, so every message starts with StringTable.LogPrefix().
            NELogger.Log(StringTable.LogPrefix() + message);
        }
    }
}

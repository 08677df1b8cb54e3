/*
 * Finishes at once with the shared success result and no payload, so it can close a command
 * sequence without doing any work.
 */
namespace Authentication
{
    using Strings;
    using UnityEngine;

    public class CompleteCommand : global::Commands.CommandBase
    {
        public CompleteCommand(global::Callbacks.CommandCallback callback = null, global::Callbacks.CommandCallback errorCallback = null) : base(callback, errorCallback)
        {
        }

        public override void Execute()
        {
            // The null second argument means callers receive no data object with the success
            // result.
            _CommandDone(StringTable.SuccessResult(), null);
        }
    }
}

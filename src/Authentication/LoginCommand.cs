/*
 * Authenticates the Unity Social local user and reports the outcome through _CommandDone, passing
 * the local user on success and null on failure.
 */
using UnityEngine;

namespace Authentication
{
	public class LoginCommand : global::Commands.CommandBase
	{
		public LoginCommand( global::Callbacks.CommandCallback callback = null, global::Callbacks.CommandCallback errorCallback = null ) : base( callback, errorCallback ) {}
		public override void Execute()
		{
			// Authenticate completes asynchronously, so the command finishes inside this callback
			// rather than when Execute returns.
			UnityEngine.Social.localUser.Authenticate( delegate(bool x)
			{
					if( x == true )
					{
						// Callers get the authenticated local user as the result payload.
						_CommandDone( Strings.StringTable.SuccessResult(), UnityEngine.Social.localUser );
					}
					else
					{
						_CommandDone( Strings.StringTable.FailureResult(), null );
					}
			});
		}
	}
}

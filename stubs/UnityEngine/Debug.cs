// Stand-in for Unity 4's Debug (no engine here): log lines go to StandIn.Print
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			StandIn.Print(message == null ? "Null" : message.ToString());
		}

		/// <summary>
		/// Context is ignored here; Unity links the entry to that object.
		/// </summary>
		public static void Log(object message, Object context)
		{
			Log(message);
		}

		public static void LogWarning(object message)
		{
			StandIn.Print("warning: " + message);
		}

		public static void LogWarning(object message, Object context)
		{
			LogWarning(message);
		}

		public static void LogError(object message)
		{
			StandIn.Print("error: " + message);
		}

		public static void LogError(object message, Object context)
		{
			LogError(message);
		}

		public static void LogException(Exception exception)
		{
			StandIn.Print("exception: " + exception);
		}
	}
}

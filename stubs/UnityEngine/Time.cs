// Stand-in for Unity 4's Time (no engine here): a simulated clock that StandIn.Step advances
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float time
		{
			get { return (float)(StandIn._inFixed ? StandIn._fixedTime : StandIn._time); }
		}

		public static float deltaTime
		{
			get { return StandIn._inFixed ? fixedDeltaTime : StandIn._deltaTime; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)StandIn._realtime; }
		}

		public static int frameCount
		{
			get { return StandIn._frameCount; }
		}
	}
}

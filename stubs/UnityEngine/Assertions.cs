// Stand-in for Unity's UnityEngine.Assertions (no engine here); src only names the namespace
namespace UnityEngine.Assertions
{
	public static class Assert
	{
		public static void IsTrue(bool condition)
		{
			if (!condition)
				Debug.LogError("Assertion failed");
		}
	}
}

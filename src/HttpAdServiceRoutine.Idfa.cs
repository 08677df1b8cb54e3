#if !UNITY_IPHONE
/// <summary>
/// The advertising identifier comes from a native plugin only the iOS player has; elsewhere it
/// reads as iOS gives it with ad tracking limited, all zeros.
/// </summary>
partial class HttpAdServiceRoutine
{
	private static string GetDeviceInfoIdfa()
	{
		return "00000000-0000-0000-0000-000000000000";
	}
}
#endif

#if !UNITY_IPHONE
// The ad id needs an iOS-only native plugin; elsewhere it reads all zeros, as with ad tracking limited.
partial class HttpAdServiceRoutine
{
	private static string GetDeviceInfoIdfa()
	{
		return "00000000-0000-0000-0000-000000000000";
	}
}
#endif

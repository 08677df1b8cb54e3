/// <summary>
/// The banner ad. No ad network is in the project: the banner's showing and hiding are logged.
/// </summary>
public class AdManager : Singleton<AdManager>
{
	public void ShowBannerAd()
	{
		NELogger.Log("AdManager: banner shown");
	}

	public void HideBannerAd()
	{
		NELogger.Log("AdManager: banner hidden");
	}
}

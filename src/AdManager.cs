/// <summary>
/// The banner ad. No ad network is in the project: the banner's showing and hiding are logged.
/// Once any purchase has set Constant.ADS_REMOVED_VAR_NAME (InAppPurchaseItem.EffectPurchase, its
/// only setter), no banner is shown.
/// </summary>
public class AdManager : Singleton<AdManager>
{
	private bool _bannerShown;

	public void ShowBannerAd()
	{
		if (_bannerShown || Singleton<VarManager>.Instance.GetVar<bool>(Constant.ADS_REMOVED_VAR_NAME))
			return;

		_bannerShown = true;
		NELogger.Log("AdManager: banner shown");
	}

	public void HideBannerAd()
	{
		if (!_bannerShown)
			return;

		_bannerShown = false;
		NELogger.Log("AdManager: banner hidden");
	}
}

/*
 * Settings toggle between high and low quality, stored as a bool var in which true means low
 * quality. _Init finds both buttons, adds a press delegate to each and syncs their state. Each
 * press writes the var and syncs again, and _Cleanup removes both handlers. The button for the
 * active setting is disabled and the other one enabled, so only the opposite choice can be
 * pressed.
 */
using UnityEngine;

// Controls the quality toggle in the settings.
public class QualityShopItemRenderer : ShopItemRenderer
{
    private UIButton highQualityButton = null;
    private UIButton lowQualityButton = null;
    private UIDelegateButton highQualityDelegate;
    private UIDelegateButton lowQualityDelegate;
    
    public QualityShopItemRenderer() : base()  {}

    protected override void _Init()
    {
        base._Init();

        // Search for buttons.
        highQualityButton = ChildFinder.FindChildByName(gameObject, Constants.NAME_HIGH_QUALITY).GetComponent<UIButton>();

        // Add delegate.
        highQualityDelegate = highQualityButton.gameObject.AddComponent<UIDelegateButton>();
        // The delegates are created here and used in _Cleanup, so _Cleanup relies on _Init having
        // run.
        highQualityDelegate.Press += _HandleHighClicked;

        lowQualityButton = ChildFinder.FindChildByName(gameObject, Constants.NAME_LOW_QUALITY).GetComponent<UIButton>();

        lowQualityDelegate = lowQualityButton.gameObject.AddComponent<UIDelegateButton>();
        lowQualityDelegate.Press += _HandleLowClicked;

        _RefreshQualityToggle();
    }

    protected override void _Cleanup()
    {
        base._Cleanup();

        highQualityDelegate.Press -= _HandleHighClicked;
        lowQualityDelegate.Press -= _HandleLowClicked;
    }

    private void _HandleHighClicked(UIDelegateButton button, System.Object data)
    {
        // Choosing high quality stores false, because the var means "low quality".
        Singleton<VarManager>.Instance.SetVar<bool>(Constants.MAIN_QUALITY_VAR, false);
        _RefreshQualityToggle();
    }

    private void _HandleLowClicked(UIDelegateButton button, System.Object data)
    {
        Singleton<VarManager>.Instance.SetVar<bool>(Constants.MAIN_QUALITY_VAR, true);
        _RefreshQualityToggle();
    }

    private void _RefreshQualityToggle()
    {
        bool isLow = Singleton<VarManager>.Instance.GetVar<bool>(Constants.MAIN_QUALITY_VAR);

        // For example, with isLow true the high button is enabled and the low button is disabled.
        highQualityButton.isEnabled = isLow;
        lowQualityButton.isEnabled = !isLow;
    }
}

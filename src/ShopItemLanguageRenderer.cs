/*
 * Language option item whose icon is the flag of the current language. The default icon is
 * suppressed, and each language change refreshes the labels through the base class and then
 * replaces the flag.
 */
using UnityEngine;

// Shop item language option.
public class ShopItemLanguageRenderer : ShopItemRenderer
{
    private GameObject _flag;

    public ShopItemLanguageRenderer() : base() { }

    protected override void _AddIcon() { }

    protected override void _HandleLanguageChanged(EventData data = null)
    {
        base._HandleLanguageChanged(data);

        _AddFlagForLanguge();
    }

    private void _AddFlagForLanguge()
    {
        // Destroy old flag.
        if (_flag != null)
            Destroy(_flag);

        // Determine which flag to load.
        string flagResource = Singleton<VarManager>.Instance.GetVar<string>(Constants.MAIN_LANGUAGE) + Constants.FLAG_SUFFIX;        
        
        // Add flag.
        _flag = NGUITools.AddChild(ChildFinder.FindChildByName(gameObject, Constants.NAME_ICON), Singleton<ResourceManager>.Instance.GetByName(flagResource));
    }
}

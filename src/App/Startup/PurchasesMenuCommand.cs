/*
 * Registers a menu group with an optional StringAt1853 header and an always-present StringAt1726
 * header. When IAP is enabled, it also adds up to three purchase items looked up by product id.
 */
using System.Collections;

using Conditions;
using Strings;

namespace App.Startup {
    public class PurchasesMenuCommand : StartupTask {
        public override void Execute() {
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1726(), -1);

            // Without useIAP the group holds only the StringAt1726 header.
            if(SettingsManager.Instance.useIAP){
                menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1853(), StringTable.StringAt1853()));
            }
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1726(), StringTable.StringAt1040()));
            if(SettingsManager.Instance.useIAP)
            {
                ArrayList purchases = new ArrayList();
                purchases.Add(InAppPurchaseManager.Instance.GetInAppPurchaseByProductId(StringTable.StringAt1860()));
                purchases.Add(InAppPurchaseManager.Instance.GetInAppPurchaseByProductId(StringTable.StringAt1861()));
                purchases.Add(InAppPurchaseManager.Instance.GetInAppPurchaseByProductId(StringTable.StringAt1862()));
                foreach (InAppPurchaseItem purchase in purchases)
                {
                    // A lookup that returned null is skipped, so the group holds only the products
                    // found, in the order they were looked up.
                    if (purchase != null)
                    {
                        menuGroup.AddMenuItem(purchase);
                    }
                }
            }

            Singleton<MenuManager>.Instance.AddMenuGroup(menuGroup);
        }
    }
}

/*
 * Registers a menu group in which most sections exist only when useIAP is set. Sections
 * StringAt1854 to StringAt1857 each pass their header text to GetInAppPurchasesByGroupName, so
 * each header is followed by the purchases of the same-named group. With IAP off, the group holds
 * just the StringAt1854 and StringAt1858 headers.
 */
using UnityEngine;
using System.Collections.Generic;

using Conditions;
using Strings;

namespace App.Startup {

    public class ShopMenuCommand : StartupTask {
        public override void Execute() 
        {

            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1725(), -1);

            if(SettingsManager.Instance.useIAP){
                menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1853(), StringTable.StringAt1853()));
            }

            // Unlike the three group headers below, this header is added even with IAP off.
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1854(), StringTable.StringAt1046()));
            if(SettingsManager.Instance.useIAP)
            {
                // The lookup must return a list, even an empty one, because foreach over null
                // throws NullReferenceException.
                List<InAppPurchaseItem> iaps = InAppPurchaseManager.Instance.GetInAppPurchasesByGroupName(StringTable.StringAt1854());
                foreach (InAppPurchaseItem iap in iaps)
                {
                    menuGroup.AddMenuItem(iap);
                }
            }

            if(SettingsManager.Instance.useIAP)
            {
                menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1855(), StringTable.StringAt1050()));
                List<InAppPurchaseItem> iaps = InAppPurchaseManager.Instance.GetInAppPurchasesByGroupName(StringTable.StringAt1855());
                foreach (InAppPurchaseItem iap in iaps)
                {
                    menuGroup.AddMenuItem(iap);
                }
            }

            if(SettingsManager.Instance.useIAP)
            {
                menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1856(), StringTable.StringAt1048()));
                List<InAppPurchaseItem> iaps = InAppPurchaseManager.Instance.GetInAppPurchasesByGroupName(StringTable.StringAt1856());
                foreach (InAppPurchaseItem iap in iaps)
                {
                    menuGroup.AddMenuItem(iap);
                }
            }

            if(SettingsManager.Instance.useIAP)
            {
                menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1857(), StringTable.StringAt1038()));
                List<InAppPurchaseItem> iaps = InAppPurchaseManager.Instance.GetInAppPurchasesByGroupName(StringTable.StringAt1857());
                foreach (InAppPurchaseItem iap in iaps)
                {
                    menuGroup.AddMenuItem(iap);
                }
            }

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1858(), StringTable.StringAt1040()));
            if(SettingsManager.Instance.useIAP){
                // The last header is always present, but its shop item is added only with IAP on.
                menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1858(), StringTable.StringAt1858()));
            }

            MenuManager.Instance.AddMenuGroup(menuGroup);
        }
    }
}

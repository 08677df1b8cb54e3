/*
 * Registers a menu group with three sections for masks, outfits and hats. Each section is a header
 * followed by every entry from the matching WardrobeManager list, in list order.
 */
using System.Collections;

using Conditions;
using Shop;
using Strings;

namespace App.Startup {
    public class WardrobeMenuCommand : StartupTask {
        public override void Execute() {
            // ----------------------------
            // MASKS
            // ----------------------------
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1723(), -1);
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1874(), StringTable.StringAt1050()));

            ArrayList masks = WardrobeManager.Instance.masks;
            // The foreach casts each entry to MaskData, and the two loops below cast to OutfitData
            // and HatData. An entry of another type throws InvalidCastException, and a null list
            // throws NullReferenceException.
            foreach (MaskData mask in masks) {
                menuGroup.AddMenuItem(mask);
            }

            // ----------------------------
            // OUTFITS
            // ----------------------------
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1875(), StringTable.StringAt1040()));
            ArrayList outfits = WardrobeManager.Instance.outfits;
            foreach (OutfitData outfit in outfits) {
                menuGroup.AddMenuItem(outfit);
            }

            // ----------------------------
            // HATS
            // ----------------------------
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1876(), StringTable.StringAt1046()));
            ArrayList hats = WardrobeManager.Instance.hats;
            foreach (HatData hat in hats) {
                menuGroup.AddMenuItem(hat);
            }

            // and add it
            Singleton<MenuManager>.Instance.AddMenuGroup(menuGroup);
        }
    }
}

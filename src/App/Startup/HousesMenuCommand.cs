/*
 * Registers a menu group with one header followed by every entry of HouseManager's houses list, in
 * list order.
 */
using System.Collections;

using Conditions;
using Strings;

namespace App.Startup {
    public class HousesMenuCommand : StartupTask {
        public override void Execute() {
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1722(), -1);

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1859(), StringTable.StringAt1046()));

            ArrayList houses = HouseManager.Instance.houses;

            // The foreach casts each entry to HouseSelectionItem, so an entry of another type
            // throws InvalidCastException.
            foreach (HouseSelectionItem house in houses) {
                menuGroup.AddMenuItem(house);
            }

            MenuManager.Instance.AddMenuGroup(menuGroup);
        }
    }
}

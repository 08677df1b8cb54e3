/*
 * Registers a menu group with two sections. Each section is a header followed by the StaffData
 * entries StaffManager keeps under the same key as the header text.
 */
using System.Collections;

using Conditions;
using GameData;
using Strings;

namespace App.Startup {
    public class StaffMenuCommand : StartupTask {
        public override void Execute() {
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1724(), -1);

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1675(), StringTable.StringAt1050()));

            // The as cast yields null when the entry is not an ArrayList. The check below then
            // leaves the header with no items instead of throwing.
            ArrayList staffGroup = StaffManager.Instance.staffGroups[StringTable.StringAt1675()] as ArrayList;
            if (staffGroup != null) {
                foreach (StaffData item in staffGroup) {
                    menuGroup.AddMenuItem(item);
                }
            }

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1684(), StringTable.StringAt1046()));

            staffGroup = StaffManager.Instance.staffGroups[StringTable.StringAt1684()] as ArrayList;
            if (staffGroup != null) {
                foreach (StaffData item in staffGroup) {
                    menuGroup.AddMenuItem(item);
                }
            }

            MenuManager.Instance.AddMenuGroup(menuGroup);
        }
    }
}

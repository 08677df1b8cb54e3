/*
 * Registers a menu group holding one header whose text is the group's own StringAt1723 name.
 * WardrobeMenuCommand creates a group with that same name.
 */
using UnityEngine;

using Conditions;
using Strings;

namespace App.Startup {
    public class SingleEntryMenuCommand : StartupTask {

        public override void Execute() {
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1723(), -1);

            //normal menu items
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1723(), StringTable.StringAt1050()));

            Singleton<MenuManager>.Instance.AddMenuGroup(menuGroup);
        }
    }
}

/*
 * Registers a menu group with one header, three mission items that share the StringAt1060 text,
 * and a closing plain MenuItem.
 */
using Conditions;
using Strings;

namespace App.Startup {
    public class ExtrasMenuCommand : StartupTask {
        public override void Execute() {
            // The other groups built by these startup tasks are created with -1; this one passes
            // 770.
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1727(), 770);
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1863(), StringTable.StringAt1042()));
            menuGroup.AddMenuItem(new MissionMenuItem(StringTable.StringAt1780(), StringTable.StringAt1060()));
            menuGroup.AddMenuItem(new MissionMenuItem(StringTable.StringAt1781(), StringTable.StringAt1060()));
            menuGroup.AddMenuItem(new MissionMenuItem(StringTable.StringAt1782(), StringTable.StringAt1060()));
            menuGroup.AddMenuItem(new MenuItem(StringTable.StringAt1064()));

            Singleton<MenuManager>.Instance.AddMenuGroup(menuGroup);
        }
    }
}

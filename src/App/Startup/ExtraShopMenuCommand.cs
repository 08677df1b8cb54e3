/*
 * Registers a menu group with a header titled by the group's own StringAt1729 text, followed by a
 * single shop item.
 */
using Conditions;
using Strings;

namespace App.Startup {
    public class ExtraShopMenuCommand : StartupTask {
        public override void Execute() {
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1729(), -1);
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1729(), StringTable.StringAt1040()));
            menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1092(), StringTable.StringAt1092()));

            Singleton<MenuManager>.Instance.AddMenuGroup(menuGroup);
        }
    }
}

/*
 * Builds one menu group and registers it with MenuManager. It holds section headers paired with
 * shop items, a run of option items whose evenCell flag alternates, and one option per non-instant
 * power-up. The header texts come from a three-entry array indexed by the _IncStep counter, so
 * headers cycle through StringAt1050, StringAt1038 and StringAt1040. Because of this, item order
 * matters.
 */
using App.Levels;
using Conditions;
using GameData;
using Shop;
using Strings;

namespace App.Startup {
    public class CustomizeMenuCommand : StartupTask {

        /// <summary>
        /// Holds the next index into menuTexts. Execute resets it to 0 before the first header, so
        /// every run starts at menuTexts[0].
        /// </summary>
        private int _incStep;
        /// <summary>
        /// Each read wraps the counter into 0..2 and then post-increments it, so successive reads
        /// give 0, 1, 2, 0, 1, 2. The stored value never exceeds 3, so it cannot overflow.
        /// </summary>
        private int _IncStep {
            get {
                _incStep %= 3;
                return _incStep++;
            }
        }

        public override void Execute() {
            bool evenCell = true;

            string[] menuTexts = new string[3];
            menuTexts[0] = StringTable.StringAt1050();
            menuTexts[1] = StringTable.StringAt1038();
            menuTexts[2] = StringTable.StringAt1040();
            _incStep = 0;

            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1728(), -1);

            // Six headers read _IncStep in this order and get menuTexts 0, 1, 2, 0, 1, 2. Adding
            // or removing a header shifts the text of every later one.
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1094(), menuTexts[_IncStep]));
            menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1094(), StringTable.StringAt1094()));
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1866(), menuTexts[_IncStep]));
            menuGroup.AddMenuItem(new MenuItem(StringTable.StringAt1078()));

            // evenCell starts true and flips after each option row, so the seven fixed rows get
            // true, false, true, false, true, false, true. The power-up loop then starts from
            // false.
            menuGroup.AddMenuItem(new OptionMenuItem(StringTable.StringAt619(), StringTable.StringAt1076(), null, evenCell)); evenCell = !evenCell;
            menuGroup.AddMenuItem(new OptionMenuItem(StringTable.StringAt621(), StringTable.StringAt1076(), null, evenCell)); evenCell = !evenCell;
            menuGroup.AddMenuItem(new OptionMenuItem(StringTable.StringAt1867(), StringTable.StringAt1076(), null, evenCell)); evenCell = !evenCell;
            menuGroup.AddMenuItem(new OptionMenuItem(StringTable.StringAt1868(), StringTable.StringAt1076(), new ShopOffer(), evenCell)); evenCell = !evenCell;
            menuGroup.AddMenuItem(new OptionMenuItemWithHint(StringTable.StringAt1869(), StringTable.StringAt1574(), StringTable.StringAt1076(), null, evenCell)); evenCell = !evenCell;
            menuGroup.AddMenuItem(new OptionMenuItem(StringTable.StringAt640(), StringTable.StringAt1076(), null, evenCell)); evenCell = !evenCell;
            menuGroup.AddMenuItem(new OptionMenuItem(StringTable.StringAt1870(), StringTable.StringAt1076(), null, evenCell)); evenCell = !evenCell;
            foreach (PowerUpBase powerUp in PowerUpManager.Instance.powerUps) {
                if(!powerUp.instant){
                    // The row id is the power-up's id with StringAt1871 appended. Instant
                    // power-ups get no row and do not flip evenCell, so three non-instant ones
                    // would get false, true, false.
                    menuGroup.AddMenuItem(new OptionMenuItem(powerUp.id + StringTable.StringAt1871(), StringTable.StringAt1076(), null, evenCell));
                    evenCell = !evenCell;
                }
            }

            menuGroup.AddMenuItem(new MenuItem(StringTable.StringAt1080()));

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1872(), menuTexts[_IncStep]));
            menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1872(), StringTable.StringAt1082()));

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1873(), menuTexts[_IncStep]));
            menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1086(), StringTable.StringAt1086()));

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1088(), menuTexts[_IncStep]));
            menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1088(), StringTable.StringAt1088()));

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1090(), menuTexts[_IncStep]));
            menuGroup.AddMenuItem(new ShopItem(StringTable.StringAt1090(), StringTable.StringAt1090()));

            MenuManager.Instance.AddMenuGroup(menuGroup);
        }
    }
}

/*
 * Runs six menu commands in sequence, so MenuManager receives their groups in this order:
 * upgrades, extras, customize, staff, wardrobe, extra shop.
 */
namespace App.Startup {

    public class RunAllMenuCommands : StartupTask {
        public override void Execute() {
            new UpgradesMenuCommand().Execute();
            new ExtrasMenuCommand().Execute();
            new CustomizeMenuCommand().Execute();
            new StaffMenuCommand().Execute();
            new WardrobeMenuCommand().Execute();
            new ExtraShopMenuCommand().Execute();
        }
    }
}

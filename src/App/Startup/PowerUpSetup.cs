/*
 * Creates one instance each of six power-up classes and registers them with the PowerUpManager
 * singleton, in a fixed order. It then calls the manager's Init once, after all six registrations.
 */
using App.Levels;
using Game.Progression;
using G;

namespace App.Startup {
/// <summary>
/// Registers power ups to PowerUpManager.
/// </summary>
public class PowerUpSetup : StartupTask {
  public PowerUpSetup () : base(null, null) {
  }

  public override void Execute () {
    Singleton<PowerUpManager>.Instance.RegisterPowerUp(new StabilizePowerUp());
    Singleton<PowerUpManager>.Instance.RegisterPowerUp(new BrickStatePowerUp());
    Singleton<PowerUpManager>.Instance.RegisterPowerUp(new MinibasePowerUp());
    Singleton<PowerUpManager>.Instance.RegisterPowerUp(new RandomBrickPowerUp());
    Singleton<PowerUpManager>.Instance.RegisterPowerUp(new ExtraLifePowerUp());
    Singleton<PowerUpManager>.Instance.RegisterPowerUp(new ManaPowerUp());
    // Runs only after all six RegisterPowerUp calls above have finished.
    Singleton<PowerUpManager>.Instance.Init();
  }
}

}

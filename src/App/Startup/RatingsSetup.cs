namespace App.Startup {
/// <summary>
/// Registers ratings to the RatingsManager.
/// </summary>
public class RatingsSetup : G.StartupTask {
  /// <summary>
  /// Passes null for both base parameters, like the other steps.
  /// </summary>
  public RatingsSetup () : base(null, null) {
  }

  /// <summary>
  /// This step only initialises RatingsManager.
  /// </summary>
  public override void Execute () {
    Singleton<RatingsManager>.Instance.Init();
  }
}
}

namespace App.Startup {
/// <summary>
/// A startup step that does nothing.
/// </summary>
public class NoOpStep : G.StartupTask {
  /// <summary>
  /// Passes null for both base parameters, like the other steps.
  /// </summary>
  public NoOpStep () : base(null, null) {
  }

  /// <summary>
  /// Execute this instance.
  /// </summary>
  public override void Execute() {
  }
}
}

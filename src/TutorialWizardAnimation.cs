using App.Startup;

/// <summary>
/// The tutorial wizard's animation names: the wizard's own (IDLE, ACTION, POSE...) under the
/// short names the tutorial code uses for waving and talking.
/// </summary>
public class TutorialWizardAnimation : WizardAnimations
{
	public const string WAVE = WAVING;
	public const string TALK = TALKING;
}

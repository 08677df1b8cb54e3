using App.Startup;

/// <summary>
/// The tutorial wizard's animation names: TutorialWizardAnimator plays the wizard's own clips of
/// App.Startup.WizardAnimations (IDLE, ACTION, POSE, WAVING, TALKING), two under shorter names.
/// </summary>
public class TutorialWizardAnimation : WizardAnimations
{
	public const string WAVE = WAVING;
	public const string TALK = TALKING;
}

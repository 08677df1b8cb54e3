/// <summary>
/// Shows the mana panel.
/// </summary>
public class TutorialShowManaStep : TutorialPanelStep
{
}

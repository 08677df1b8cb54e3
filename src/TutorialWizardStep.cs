/*
 * Gives wizard-related tutorial steps a public reference to the wizard object.
 */
using UnityEngine;

public class TutorialWizardStep : TutorialStep {
	public GameObject wizardObject;
}

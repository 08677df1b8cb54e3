using UnityEngine;
using System.Collections.Generic;
using Strings;
using g;
using App.Definitions;

namespace App.Levels
{
    /// <summary>
    /// Checkpoint tutorial: the wizard changes hat, then shows fireworks between panels 1 and 2.
    /// </summary>
    public class FireworksTutorial : Tutorial
    {
        public FireworksTutorial(string n, List<ProgressTarget> t = null)
			: base(n, t, null, false)
        {
            
        }

		protected override void _Init()
		{
			
		}

		protected override void _CreateSteps() // list of steps that need to be used for this tutorial
		{
			_AddWizardStep<TutorialWizardMoveInStep>(); // easy class for walking in from off screen to the wizard position

			_AddPanelStep<TutorialPanelStep>(0).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);

			// change hat
			_AddWizardStep<TutorialChangeOutfitStep>().SetHat(StringTable.ri());
			_AddWizardStep<TutorialStartFireworksStep>();

			_AddPanelStep<TutorialPanelStep>(1);
			_AddPanelStep<TutorialPanelStep>(2);

			// Fireworks stop before the last two panels, so those are read without them.
			_AddWizardStep<TutorialStopFireworksStep>();

			_AddPanelStep<TutorialPanelStep>(3);
			_AddPanelStep<TutorialPanelStep>(4);

			_AddWizardStep<TutorialWizardMoveOutStep>();
		}
    }
}

using UnityEngine;
using System.Collections.Generic;
using Strings;
using g;

namespace App.Levels
{
    /// <summary>
    /// Outfit tutorial that changes hat, outfit and mask in one step before the fireworks.
    /// </summary>
    public class OutfitTutorial : Tutorial
    {
        public OutfitTutorial(string n, List<ProgressTarget> t = null)
			: base(n, t, null, false)
        {
            
        }

		protected override void _Init()
		{
			
		}

		protected override void _CreateSteps() // list of steps that need to be used for this tutorial
		{
			_AddWizardStep<TutorialWizardMoveInStep>(); // easy class for walking in from off screen to the wizard position
			
			_AddPanelStep<TutorialPanelStep>(0);

			// change hat
			TutorialChangeOutfitStep maskStep = _AddWizardStep<TutorialChangeOutfitStep>();
			// The setters chain on the same step, so all three outfit parts change at the same
			// moment.
			maskStep.SetHat(StringTable.rk()).SetOutFit(StringTable.rg()).SetMask(StringTable.rD());

			_AddWizardStep<TutorialStartFireworksStep>();

			_AddPanelStep<TutorialPanelStep>(1);
			_AddPanelStep<TutorialPanelStep>(2);
			_AddPanelStep<TutorialPanelStep>(3);

			// Stops the fireworks started above before the wizard leaves.
			_AddWizardStep<TutorialStopFireworksStep>();
			
			_AddWizardStep<TutorialWizardMoveOutStep>();
		}
    }
}

using UnityEngine;
using System.Collections.Generic;
using Strings;
using g;
using App.Definitions;

namespace App.Levels
{
    /// <summary>
    /// Energy tutorial; it ends when the player uses energy.
    /// </summary>
    public class EnergyTutorial : Tutorial
    {
        public EnergyTutorial(string n, List<ProgressTarget> t = null)
			: base(n, t, null, false)
        {
			_allowStars = false;
        }

		protected override void _Init()
		{
			
		}

		protected override void _CreateSteps() // list of steps that need to be used for this tutorial
		{
			_AddWizardStep<TutorialWizardMoveInStep>(); // easy class for walking in from off screen to the wizard position

			_AddPanelStep<TutorialPanelStep>(0).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);
			_AddPanelStep<TutorialPanelStep>(1);
			_AddPanelStep<TutorialPanelStep>(2);
			// Continue is hidden, so the player has to use energy to finish the tutorial.
			_AddPanelStep<TutorialUseEnergyStep>(3).SetShowContinue(false);

			// move out at the end of the tutorial
			_AddWizardStep<TutorialWizardMoveOutStep>();
		}
    }
}

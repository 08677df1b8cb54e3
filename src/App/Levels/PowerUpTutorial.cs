using UnityEngine;
using System.Collections.Generic;
using Strings;
using g;
using App.Definitions;

namespace App.Levels
{
    /// <summary>
    /// Power-up tutorial; music does not fade in and stars are turned off.
    /// </summary>
    public class PowerUpTutorial : Tutorial
    {
        public PowerUpTutorial(string n, List<ProgressTarget> t = null, List<LevelEffect> w = null)
			: base(n, t, w, false)
        {
			_allowStars = false;
            _fadeInMusic = false;
        }

		protected override void _Init()
		{

		}

		protected override void _CreateSteps() // list of steps that need to be used for this tutorial
		{
			_AddWizardStep<TutorialWizardMoveInStep>(); // easy class for walking in from off screen to the wizard position

			_AddPanelStep<TutorialPanelStep>(0).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);
			// The cast is needed because the setter returns the base step type; the energy
			// power-up is the one the player taps.
			TutorialTapMagicStep magicStep = (TutorialTapMagicStep)_AddPanelStep<TutorialTapMagicStep>(1).SetShowContinue(false);
			magicStep.powerUpName = Powerup.POWERUP_GAIN_ENERGY;

			// Rotation is allowed while the spawned brick waits for the power-up.
			_AddWizardStep<TutorialSpawnBrickStep>().SetRotationAllowed(true);

			// Continue is hidden until the power-up is used.
			_AddPanelStep<TutorialUsePowerupStep>(2).SetShowContinue(false);

			_AddPanelStep<TutorialPanelStep>(3);

			// Brick movement is frozen during the steps above and resumes here.
			_AddStep<TutorialResumeBrickMoveStep>();

			// move out at the end of the tutorial
			TutorialWizardMoveStep outstep = _AddWizardStep<TutorialWizardMoveOutStep>();
			// Leaves without changing its height, as in the brick tutorial.
			outstep.updateYPosition = false;
		}
    }
}

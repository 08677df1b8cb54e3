using UnityEngine;
using System.Collections.Generic;
using Strings;
using g;
using App.Definitions;

namespace App.Levels
{
    /// <summary>
    /// Mana tutorial, shown with one preset brick in infinite mode.
    /// </summary>
    public class ManaTutorial : Tutorial
    {
        public ManaTutorial(string n, List<ProgressTarget> t = null)
			: base(n, t, null, false)
        {
			_allowStars = false;
        }

		protected override void _Init()
		{
			// Like the brick tutorial, only infinite mode places the preset brick.
			if (Singleton<GameManager>.Instance.gameType != global::Game.Progression.GameType.INFINITE) // these steps are only for infinite mode
			{
				return;
			}

			// create some starting bricks for just this tutorial
			Brick b = Singleton<BrickManager>.Instance.CreateBrick(2, new Vector3(1.392832f, 8.179679f, 5f), false); // top right brick
			b.shrink = 0.0f;
			b.PlaceAsTutorialBrick();
			b.transform.localRotation = Quaternion.Euler(0, 0, 157.3106f);
		}

		protected override void _CreateSteps() // list of steps that need to be used for this tutorial
		{
			_AddWizardStep<TutorialWizardMoveInStep>(); // easy class for walking in from off screen to the wizard position

			_AddPanelStep<TutorialPanelStep>(0);
			_AddPanelStep<TutorialShowManaStep>(1);
			// Continue is hidden because the step ends only when undo is used.
			_AddPanelStep<TutorialUseUndoStep>(2).SetShowContinue(false);
			_AddPanelStep<TutorialPanelStep>(3).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);
			// Mana is refilled after the undo has spent it.
			_AddPanelStep<TutorialRefillManaStep>(4);

			// move out at the end of the tutorial
			_AddWizardStep<TutorialWizardMoveOutStep>();
		}
    }
}

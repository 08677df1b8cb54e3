using UnityEngine;
using System.Collections.Generic;
using Strings;
using g;
using App.Definitions;

namespace App.Levels
{
    /// <summary>
    /// Opening brick tutorial, which has no stars and no pause and does not switch the brave
    /// buttons on or off automatically.
    /// </summary>
    public class MainTutorial : Tutorial
    {
        public MainTutorial(string n, List<ProgressTarget> t = null)
			: base(n, t, null, false)
        {
			_allowStars = false;
			_autoDisableBraveButtons = false;
			_allowPause = false;
			_autoEnableBraveButtons = false;
        }

		protected override void _Init()
		{
			// Only infinite mode gets the preset bricks; other modes use the steps alone.
			if (Singleton<GameManager>.Instance.gameType != global::Game.Progression.GameType.INFINITE) // these steps are only for infinite mode
			{
				return;
			}

			// create some starting bricks for just this tutorial
			Brick b = Singleton<BrickManager>.Instance.CreateBrick(2, new Vector3(1.392832f, 8.179679f, 5f), false); // top right brick
			// With no shrink, the tutorial bricks stay at full size.
			b.shrink = 0.0f;
			b.PlaceAsTutorialBrick();
			// The rotation is set after PlaceAsTutorialBrick, so it is the final angle of the
			// preset brick.
			b.transform.localRotation = Quaternion.Euler(0, 0, 157.3106f);

			b = Singleton<BrickManager>.Instance.CreateBrick(6, new Vector3(-1.754022f, 8.341065f, 5f), false); // left brick
			b.shrink = 0.0f;
			b.PlaceAsTutorialBrick();
			b.transform.localRotation = Quaternion.Euler(0, 0, 34.1139f);
		}

		protected override void _CreateSteps() // list of steps that need to be used for this tutorial
		{
			_AddWizardStep<TutorialWizardMoveInStep>(); // easy class for walking in from off screen to the wizard position

			_AddPanelStep<TutorialPanelStep>(0);
			_AddPanelStep<TutorialPanelStep>(1);
			_AddPanelStep<TutorialPanelStep>(2);
			
			_AddWizardStep<TutorialSpawnBrickStep>();
			
			// These steps hide Continue because they move on only when the player performs the
			// shown action.
			_AddPanelStep<TutorialMoveBrickStep>(3).SetShowContinue(false);
			_AddPanelStep<TutorialRotateBrickStep>(4).SetShowContinue(false).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);
			_AddPanelStep<TutorialDropBrickStep>(5).SetShowContinue(false).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);

			// Not tied to a panel or the wizard; it waits for the dropped brick to land.
			_AddStep<TutorialPlaceBrickStep>();

			_AddPanelStep<TutorialPanelStep>(6).SetEffectEvent(CastStartEvent.TUTORIAL_MASTER_SPEAK_HAPPY);

			_AddWizardStep<TutorialWaitForFallenBrickStep>();

			_AddPanelStep<TutorialShowHealthStep>(7);
			_AddPanelStep<TutorialPanelStep>(8);
			// The game clock starts only after all the teaching panels are done.
			_AddWizardStep<TutorialStartGameStep>(); // start the game clock

			// move out at the end of the tutorial
			TutorialWizardMoveStep outstep = _AddWizardStep<TutorialWizardMoveOutStep>();
			// Leaves without changing its height, since the tower may have grown during the
			// tutorial.
			outstep.updateYPosition = false;
		}
    }
}

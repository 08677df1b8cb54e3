using System;
using System.Collections.Generic;
using Authentication;
using UnityEngine;
using Object = UnityEngine.Object;

namespace App.Levels
{
	/// <summary>
	/// A tutorial: shown while all its conditions hold. When it runs it applies its effects, makes
	/// its steps under the given object and runs them one after another; after the last one its
	/// own var (named by its id) is set true and it reports TutorialComplete.
	/// </summary>
	public abstract class Tutorial : LevelResult
	{
		public event Action<Tutorial> TutorialComplete;

		public bool brickSpawnEnabled;
		public bool checkpointsEnabled;
		public bool powerupsEnabled;

		/// <summary>
		/// Shown in the menus, not in the intro of a round.
		/// </summary>
		public bool inMenu;

		protected bool _allowStars = true;
		protected bool _allowPause = true;
		protected bool _autoEnableBraveButtons = true;
		protected bool _autoDisableBraveButtons = true;
		protected bool _fadeInMusic = true;

		private List<LevelEffect> _effects;
		private List<TutorialStep> _steps = new List<TutorialStep>();
		private GameObject _stepHolder;
		private int _currentStep;

		public Tutorial(string id, List<ProgressTarget> conditions, List<LevelEffect> effects, bool canRevertToFailed) : base(id, canRevertToFailed)
		{
			_effects = effects ?? new List<LevelEffect>();
			if (conditions != null)
			{
				foreach (ProgressTarget condition in conditions)
				{
					AddTarget(condition);
				}
			}
		}

		public void StartTutorial(GameObject parent)
		{
			_stepHolder = new GameObject(id);
			_stepHolder.transform.parent = parent.transform;
			_steps.Clear();
			_currentStep = -1;
			foreach (LevelEffect effect in _effects)
			{
				effect.SetToTarget();
			}
			_Init();
			_CreateSteps();
			_NextStep();
		}

		/// <summary>
		/// A step that still reports done after this moves nothing on.
		/// </summary>
		public void StopTutorial()
		{
			_steps.Clear();
			Object.Destroy(_stepHolder);
		}

		protected virtual void _Init()
		{
		}

		protected virtual void _CreateSteps()
		{
		}

		protected T _AddStep<T>() where T : TutorialStep
		{
			GameObject stepObject = new GameObject(typeof(T).Name);
			stepObject.transform.parent = _stepHolder.transform;
			T step = stepObject.AddComponent<T>();
			step.StepDone += _HandleStepDone;
			_steps.Add(step);
			return step;
		}

		protected T _AddWizardStep<T>() where T : TutorialWizardStep
		{
			T step = _AddStep<T>();
			step.wizardObject = Singleton<TutorialsManager>.Instance.wizardObject;
			return step;
		}

		protected T _AddPanelStep<T>(int panelIndex) where T : TutorialPanelStep
		{
			T step = _AddStep<T>();
			step.panelIndex = panelIndex;
			return step;
		}

		/// <summary>
		/// Only the running step moves the tutorial on.
		/// </summary>
		private void _HandleStepDone(TutorialStep step)
		{
			if (_currentStep < _steps.Count && _steps[_currentStep] == step)
			{
				_NextStep();
			}
		}

		private void _NextStep()
		{
			_currentStep++;
			if (_currentStep < _steps.Count)
			{
				_steps[_currentStep].StartStep();
				return;
			}
			Singleton<VarManager>.Instance.SetVar<bool>(id, true);
			if (TutorialComplete != null)
			{
				TutorialComplete(this);
			}
		}
	}
}

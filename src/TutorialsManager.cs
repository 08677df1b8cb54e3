using System;
using System.Collections.Generic;
using App.Definitions;
using App.Levels;
using UnityEngine;

/// <summary>
/// Keeps the registered tutorials in order and runs the current one: the first, in registration
/// order, of its place (round intro or menu) whose conditions all hold.
/// </summary>
public class TutorialsManager : Singleton<TutorialsManager>
{
	public const string WIZARD_HOLDER = "TutorialWizardHolder";
	public const string POPUP_MESSAGE = "PopupMessage";

	public event Action<TutorialsManager> OnTutorialComplete;

	/// <summary>
	/// The tutorial wizard; its parent is what slides in and out.
	/// </summary>
	public GameObject wizardObject;

	private List<Tutorial> _tutorials = new List<Tutorial>();
	private Tutorial _currentTutorial;

	public Tutorial currentTutorial
	{
		get { return _currentTutorial; }
	}

	public bool hasActiveTutorial
	{
		get { return _currentTutorial != null; }
	}

	/// <summary>
	/// Makes the wizard as the scene holds it, off screen to the left, when none is assigned.
	/// </summary>
	public void Init()
	{
		if (wizardObject != null)
		{
			return;
		}
		GameObject holder = new GameObject(WIZARD_HOLDER);
		holder.transform.position = new Vector3(-13f, 0f, 0f);
		wizardObject = new GameObject(EffectNames.TUTORIAL_WIZARD);
		wizardObject.transform.parent = holder.transform;
		foreach (string part in new string[] { Constants.CHARACTER_OBJECT_OUTFIT, Constants.CHARACTER_OBJECT_OUTFIT_HAT, Constants.CHARACTER_OBJECT_EFFECTS, Constants.CHARACTER_OBJECT_ARM_EFFECTS, POPUP_MESSAGE })
		{
			GameObject partObject = new GameObject(part);
			partObject.transform.parent = wizardObject.transform;
			partObject.AddComponent<tk2dSpriteAnimator>();
		}
		wizardObject.AddComponent<TutorialWizardAnimator>();
	}

	public void RegisterTutorial(Tutorial tutorial)
	{
		_tutorials.Add(tutorial);
	}

	public void UpdateCurrentTutorial(bool inMenu)
	{
		_currentTutorial = null;
		foreach (Tutorial tutorial in _tutorials)
		{
			if (tutorial.inMenu == inMenu && tutorial.isCompleted)
			{
				_currentTutorial = tutorial;
				return;
			}
		}
	}

	/// <summary>
	/// A time-limit round runs no tutorial: its clock starts at once.
	/// </summary>
	public void SetTimeLimitTutorial()
	{
		_currentTutorial = null;
	}

	/// <summary>
	/// Bricks stop spawning unless the tutorial lets them; its steps spawn what they need.
	/// </summary>
	public void StartTutorials()
	{
		if (!_currentTutorial.brickSpawnEnabled)
		{
			Singleton<BrickManager>.Instance.PauseSpawn();
		}
		_currentTutorial.TutorialComplete += _HandleTutorialComplete;
		_currentTutorial.StartTutorial(gameObject);
	}

	public void StopTutorials()
	{
		_currentTutorial.TutorialComplete -= _HandleTutorialComplete;
		_currentTutorial.StopTutorial();
		_currentTutorial = null;
		Singleton<BrickManager>.Instance.ResumeSpawn();
	}

	private void _HandleTutorialComplete(Tutorial tutorial)
	{
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.TUTORIAL_COMPLETE, tutorial.id));
		if (OnTutorialComplete != null)
		{
			OnTutorialComplete(this);
		}
	}
}

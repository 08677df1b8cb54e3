using UnityEngine;
using System.Collections.Generic;
using App.Definitions;
using G;

/// <summary>
/// Plays at most one shaker at a time and routes game events to start, stop, pause and resume it.
/// </summary>
public class CameraShakeManager : Singleton<CameraShakeManager>
{
	/// <summary>
	/// The shaking effect that is currently playing.
	/// </summary>
	private Shaker _currentShaker;
	
	/// <summary>
	/// Global manager state
	/// </summary>
	private bool _isPaused;
	
	/// <summary>
	/// Objects to shake, keyed on their shake group.
	/// </summary>
	Dictionary<string, List<GameObject>> _targetObjects = new Dictionary<string, List<GameObject>>();
	
	/// <summary>
	/// Effect definitions, keyed on the event that starts them.
	/// </summary>
	Dictionary<string, EffectDefinition> _shakeStarterObjects = new Dictionary<string, EffectDefinition>();
	
	/// <summary>
	/// List of events that stop the current shaking effect.
	/// </summary>
	List<string> _shakeStopperObjects = new List<string>();

	void Start()
	{
		DontDestroyOnLoad(transform.gameObject);
	}

	void OnDestroy()
	{
		if(_currentShaker != null)
		{
			_currentShaker.StopEffect();
		}
		// Stop first so targets are put back at their initial positions before the shaker
		// component is destroyed.
		DestroyEffect();

		if(EventManager.exists)
		{
			EventManager.Instance.RemoveEventListener(GameEvent.PAUSE, _HandlePause);
			EventManager.Instance.RemoveEventListener(GameEvent.RESUME, _HandleResume);

			foreach(string eventName in _shakeStopperObjects)
			{
				EventManager.Instance.RemoveEventListener(eventName, _HandleEffectStop);
			}

			foreach(string eventName in _shakeStarterObjects.Keys)
			{
				EventManager.Instance.RemoveEventListener(eventName, _HandleEffectStart);
			}
		}
	}
	
	#region Public Methods
	/// <summary>
	/// Must be called after all starters and stoppers are registered; events registered later get
	/// no listener.
	/// </summary>
	public void Init()
	{
		EventManager.Instance.AddEventListener(GameEvent.PAUSE, _HandlePause);
		EventManager.Instance.AddEventListener(GameEvent.RESUME, _HandleResume);
		
		// Listen to the events that stop and start the screen shaking.
		foreach(string eventName in _shakeStopperObjects)
		{
			EventManager.Instance.AddEventListener(eventName, _HandleEffectStop);
		}
		
		foreach(string eventName in _shakeStarterObjects.Keys)
		{
			EventManager.Instance.AddEventListener(eventName, _HandleEffectStart);
		}
	}

	//Add objects to shake to specific shake groups.
	public void RegisterShakeGroupObject(string shakeGroup, GameObject GameObjectToRegister)
	{
		if(GameObjectToRegister != null)
		{
			if(!_targetObjects.ContainsKey(shakeGroup))
			{
				_targetObjects.Add(shakeGroup, new List<GameObject>());
			}
			List<GameObject> GameObjectToShake = _targetObjects[shakeGroup];
			GameObjectToShake.Add(GameObjectToRegister);
			// Storing the same list back is redundant, since the list is a reference.
			_targetObjects[shakeGroup] = GameObjectToShake;
		}
	}
	
	//Register events that begin the screen shaking, and match them with their shake strength
	//amounts.
	public void RegisterShakeStarter(string[] registeredEvents, EffectDefinition shakeRecipe)
	{
		if(registeredEvents != null)
		{
			for(int i=0; i < registeredEvents.Length; i++)
			{
				//Tag the event name with its shake recipe
				_shakeStarterObjects[registeredEvents[i]] = shakeRecipe;
			}
		}
	}
	
	//Register events that stop the screen shaking.
	public void RegisterShakeStopper(string registeredEvent)
	{
		if(registeredEvent != null)
		{
			// Duplicates are kept, so the same event would be listened to more than once.
			_shakeStopperObjects.Add(registeredEvent);
		}
	}

	#endregion
	
	#region Callbacks
	private void FixedUpdate()
	{
		if(_currentShaker != null && !_isPaused)
		{
			_currentShaker.UpdateEffect();
		}
	}
	#endregion
	
	#region Private Methods
	
	#endregion

	#region Stage Management
	
	private void _HandleEffectStart(EventData e)
	{
		// Throws if the event has no registered starter; only events from Init reach here.
		EffectDefinition newRecipe = _shakeStarterObjects[e.type];
		
		if(newRecipe != null)
		{
			// If this effect has priority, we'll override the current one
			if(_currentShaker != null && newRecipe.overrideCurrentEffect)
			{
				_currentShaker.StopEffect();
				// Destroyed shaker is cleared so the null check below starts the replacement.
				DestroyEffect();
			}
			
			// If there is no current effect, let's start this new one.
			if(_currentShaker == null)
			{
				_currentShaker = CreateEffect(newRecipe) as Shaker;

				// Subscribe before starting so a completion raised at once is still caught.
				_currentShaker.EffectCompleted += _HandleEffectCompleted;
				_currentShaker.StartEffect(e);
			}
		}
	}

	private Effect CreateEffect (EffectDefinition newRecipe )
	{
		GraphicalEffect newEffect = newRecipe.CreateEffect(gameObject) as GraphicalEffect;

		List<GameObject> targetList = new List<GameObject>();

		for(int i=0; i<newRecipe.targetNames.Length; i++)
			targetList.AddRange(_targetObjects[newRecipe.targetNames[i]]);

		// Initial positions are captured here, so targets must be at rest before the effect
		// starts.
		newEffect.SetTargetObjects(targetList);

		return newEffect;
	}
	
	private void DestroyEffect()
	{
		if(_currentShaker != null)
		{
			// Unsubscribe before destroying so a late completion cannot reach this manager.
			_currentShaker.EffectCompleted -= _HandleEffectCompleted;
			Destroy (_currentShaker);
			_currentShaker = null;
		}
	}
	
	private void _HandleEffectStop(EventData e)
	{
		if(_currentShaker != null)
		{
			_currentShaker.StopEffect();
		}
		DestroyEffect();
	}
	
	private void _HandleEffectCompleted(Effect e)
	{
		// When the effect has finished, it's done its job, so
		// we'll need to remove it.
		DestroyEffect();
	}
	
	private void _HandlePause(EventData e)
	{
		_isPaused = true;
	}
	
	private void _HandleResume(EventData e)
	{
		_isPaused = false;
	}
	
	#endregion
	
}

/*
 * Shows a world's house sprites with a chained lock over them and plays the unlock sequence. _Init
 * collects the lock container, its body, the numbered chains with their chain-body parts, and
 * every other tk2d sprite as a house sprite. PlayUnlockAnimation restores the locked look and
 * then, through delayed Invoke calls, runs the methods named by kDestroyLockChainsMethod,
 * kDestroyLockBodyMethod and kFadeInHouseMethod. The house fade's completion sets the world's
 * unlockShown and dispatches WORLD_UNLOCKED.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;
using App.Levels;
using g;


public class WorldRenderer : MonoBehaviour 
{
	// Private vars
	Color fadeInColor = new Color(0.5f, 0.5f, 0.5f);
	Color hasUnlockedColor = new Color(1.0f, 1.0f, 1.0f);
	
	GameObject _lockContainer;
	GameObject _lockBody;
	List<tk2dBaseSprite> _fadeHouseSprites = new List<tk2dBaseSprite>();
	List<GameObject[]> _lockChains = new List <GameObject[]>();
	
	// World needs to be explicitly set on this
	// component for it to work.
	World _world;
	
	bool _init = false;
	
	/// <summary>
	/// Index of the next chain to hide; reset by PlayUnlockAnimation.
	/// </summary>
	int _currentChainIndex = 0;
	
	public World world
	{
		get { return _world; }
		set { _SetWorld(value); }
	}
	
	void Start () 
	{
		if (!_init)
		{
			_Init();
		}
	}
	
	void _Init()
	{
		List <GameObject> childLocks = new List<GameObject>();
		
		_lockContainer = ChildFinder.FindChildByName(this.gameObject, "Lock Container");
		// Get lock container and body, and any chain GameObjects
		if (_lockContainer != null)
		{
			_lockBody = ChildFinder.FindChildByName(_lockContainer, "Lock Body");
			int i = 1;
			GameObject chain;
			while (true)
			{
				// Chains are looked up as "Lock Chain 1", "Lock Chain 2" and so on; the search
				// stops at the first missing number.
				chain = ChildFinder.FindChildByName(_lockContainer, "Lock Chain " + (i++));
				if (chain == null)
				{
					break;
				}
				
				GameObject[] chainParts = ChildFinder.GetChildGameObjects(chain, "Chain Body");
				_lockChains.Add(chainParts);
				childLocks.Add(chain);
				childLocks.AddRange(chainParts);
			}
		}
		
		List <tk2dBaseSprite> allChildSprites = ChildFinder.GetComponentsInChildrenRecursively <tk2dBaseSprite>(this.gameObject);
		foreach (tk2dBaseSprite childSprite in allChildSprites)
		{
			GameObject spriteGameObject = childSprite.gameObject;
			// The lock container, body, chains and chain parts are skipped, so only house sprites
			// are recoloured.
			if (spriteGameObject == _lockContainer || spriteGameObject == _lockBody) continue;
			
			bool skip = false;
			foreach (GameObject lockChild in childLocks)
			{
				if (spriteGameObject == lockChild)
				{
					skip = true;
					break;
				}
			}
			
			if (!skip)
			{
				_fadeHouseSprites.Add(childSprite);
			}
		}
		
		_init = true;
	}
	
	public void PlayUnlockAnimation()
	{
		_HideContents(false);
		
		_currentChainIndex = 0;
		
		Invoke(Constants.kDestroyLockChainsMethod, 0.6f);
	}

	void _SetWorld(World newWorld)
	{		
		_world = newWorld;
		
		// Here the lock is hidden as soon as the world is unlocked, while UpdateUnlockedState also
		// requires the unlock to have been shown.
		_HideContents(_world.unlocked);
	}
	
	public void UpdateUnlockedState()
	{
		_HideContents(world.unlocked && world.unlockShown);
	}

	void _HideContents(bool hide)
	{
		// Initializes lazily because the world setter can run before Start.
		if (!_init) _Init();
		
		// Remove any lock items if we have unlocked.
		if (_lockContainer != null)
		{
			_lockContainer.SetActive(!hide);
			_lockBody.SetActive(!hide);
			
			foreach (GameObject[] lockChain in _lockChains)
			{
				foreach (GameObject lockChainBody in lockChain)
				{
					lockChainBody.SetActive(!hide);
				}
			}
		}
		
		// Set the house colors to the appropriate color.
		foreach (tk2dBaseSprite sprite in _fadeHouseSprites)
		{
			// hide true gives the unlocked look, with the lock hidden and the house at full white;
			// false shows the lock and tints the house half grey.
			if (hide)
			{
				sprite.color = hasUnlockedColor;
			}
			else
			{
				sprite.color = fadeInColor;
			}
		}
	}
	
	void _DestroyLockChain()
	{
		// Each call hides one chain's parts, dispatches LOCK_CHAIN_DESTROY and schedules
		// kDestroyLockChainsMethod again after 0.1 s. Once every chain is hidden, it schedules
		// kDestroyLockBodyMethod after 0.2 s instead.
		if (_currentChainIndex < _lockChains.Count)
		{
			foreach (GameObject lockChainBody in _lockChains[_currentChainIndex++])
			{
				lockChainBody.SetActive(false);
			}
			
			Singleton <EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.LOCK_CHAIN_DESTROY, null, 0f));
			Invoke(Constants.kDestroyLockChainsMethod, 0.1f);
		}
		else // Finished.
		{
			Invoke(Constants.kDestroyLockBodyMethod, 0.2f);
		}
	}
	
	void _DestroyLockBody()
	{
		// Spawns the break effect at the lock body's world position before hiding the body.
		Singleton<ResourceManager>.Instance.InstantiateByName(Constants.kLockBreakEffectResource, _lockBody.transform.position, null);
		
		Singleton <EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.LOCK_BODY_DESTROY, null, 0f));
		
		_lockBody.SetActive(false);
		
		Invoke(Constants.kFadeInHouseMethod, 0.1f);
	}
	
	void _FadeInHouse()
	{
		// Fade the house in.
		Hashtable hash = new Hashtable();
		// Tweens from half grey to white over 0.3 s, and each frame's colour is applied to all
		// house sprites.
		hash.Add("from", fadeInColor);
		hash.Add("to", hasUnlockedColor);
		hash.Add("time", 0.3f);
		hash.Add("onupdatetarget", this.gameObject);
		hash.Add("onupdate", "_HandleHouseColorUpdate");
		hash.Add("oncompletetarget", this.gameObject);
		hash.Add("oncomplete", "_HandleAnimationFinished");
		
		iTween.ValueTo(this.gameObject, hash);
	}
	
	void _HandleHouseColorUpdate(Color newColor)
	{
		foreach (tk2dBaseSprite sprite in _fadeHouseSprites)
		{
			sprite.color = newColor;
		}
	}
	
	void _HandleAnimationFinished()
	{
		// Marks the unlock as shown, which WorldItemList and UpdateUnlockedState read when
		// choosing the unlocked layout.
		_world.unlockShown = true;
		
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.WORLD_UNLOCKED, null, 0f));
	}
}

/*
 * Drives the character's four child sprite animators as one: Play starts a named clip on every
 * animator that has it, and completion of the outfit animator alone is passed on through
 * AnimationCompleted. Awake must run first, since it finds the children by name and wires that
 * callback.
 */
using System;
using System.Collections.Generic;
using App.Definitions;
using g;
using UnityEngine;

// animation controller for the character
public class CharacterAnimationController : MonoBehaviour
{
	public Action AnimationCompleted;

	public GameObject outfitObject
	{
		get { return _outfit; }
	}

	private GameObject _outfit;
	private GameObject _outfitHat;
	private GameObject _effects;
	private GameObject _armEffects;

	/// <summary>
	/// The list order matters: index 0 is the outfit animator, the only one whose completion is
	/// reported.
	/// </summary>
	private List<tk2dSpriteAnimator> _animators;

	private void Awake()
	{
		_outfit = ChildFinder.FindChildByName(gameObject, Constants.CHARACTER_OBJECT_OUTFIT);
		_outfitHat = ChildFinder.FindChildByName(gameObject, Constants.CHARACTER_OBJECT_OUTFIT_HAT);
		_effects = ChildFinder.FindChildByName(gameObject, Constants.CHARACTER_OBJECT_EFFECTS);
		_armEffects = ChildFinder.FindChildByName(gameObject, Constants.CHARACTER_OBJECT_ARM_EFFECTS);
		
		// gather all animators, we'll need to keep them in sync
		// completion is reported by the outfit animator
		_animators = new List<tk2dSpriteAnimator>();
		_animators.Add(_outfit.GetComponent<tk2dSpriteAnimator>());
		_animators.Add(_outfitHat.GetComponent<tk2dSpriteAnimator>());
		_animators.Add(_effects.GetComponent<tk2dSpriteAnimator>());
		_animators.Add(_armEffects.GetComponent<tk2dSpriteAnimator>());
		
		// Assigning with = replaces any handler already on the outfit animator instead of adding
		// to it.
		_animators[0].AnimationCompleted = _HandleAnimationCompleted;
	}

	public void Play(string animationName)
	{
		foreach(tk2dSpriteAnimator animator in _animators)
		{
			// Only play the clip on the animators that have it.
			if(animator.GetClipByName(animationName) != null)
			{
				// Animators without the clip are skipped and keep playing whatever they had, so a
				// clip can affect only some layers.
				animator.Play(animationName);
			}
		}
	}
	
	private void _HandleAnimationCompleted ( tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip )
	{
		_CallAnimationCompleted();
	}
	
	private void _CallAnimationCompleted()
	{
		if(AnimationCompleted != null)
		{
			AnimationCompleted();
		}
	}
}

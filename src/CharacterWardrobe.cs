/*
 * Dresses the body, hat and mask sprites in the outfit, hat and mask chosen in the wardrobe, once
 * in Start and again on each matching change event. All three go through _WearableUpdate. It hides
 * a part whose animation resource does not exist; otherwise it swaps in a fresh copy of that
 * resource and restarts the default clip. A null selection leaves the part as it is.
 */
using UnityEngine;
using System.Collections.Generic;
using Shop;
using Strings;

public class CharacterWardrobe : MonoBehaviour 
{
	GameObject _wizardBody;
	GameObject _wizardHat;
	GameObject _wizardMask;
	
	// Clone old sprites
	private Dictionary<string, bool> _cloneAnimations;
	
	// Use this for initialization
	private void Start () 
	{
		_wizardBody = ChildFinder.FindChildByName( gameObject, StringTable.BodyPartName() );
		_wizardMask = ChildFinder.FindChildByName( gameObject, StringTable.MaskPartName() );
		_wizardHat = ChildFinder.FindChildByName( gameObject, StringTable.HatPartName() );
		
		EventManager.Instance.AddEventListener( StringTable.OutfitChangedEvent(), _OutfitUpdate );
		EventManager.Instance.AddEventListener( StringTable.HatChangedEvent(), _HatUpdate );
		EventManager.Instance.AddEventListener( StringTable.MaskChangedEvent(), _MaskUpdate );
		
		// Must exist before the initial updates below, which read it.
		_cloneAnimations = new Dictionary<string, bool>();
		
		_OutfitUpdate();
		_HatUpdate();
		_MaskUpdate();
	}
	
	void OnDestroy(){
		if( EventManager.exists ) {	
			EventManager.Instance.RemoveEventListener( StringTable.OutfitChangedEvent(), _OutfitUpdate );
			EventManager.Instance.RemoveEventListener( StringTable.HatChangedEvent(), _HatUpdate );
			EventManager.Instance.RemoveEventListener( StringTable.MaskChangedEvent(), _MaskUpdate );
		}
	}
	
	private void _OutfitUpdate( EventData pEvent = null ) {
		
		OutfitData pRights = Singleton<WardrobeManager>.Instance.selectedOutfit;
		if(pRights != null){
			this._WearableUpdate(_wizardBody, pRights.varName);
		}
	}
	
	private void _HatUpdate( EventData pEvent = null ) {
		HatData pRights = Singleton<WardrobeManager>.Instance.selectedHat;
		if(pRights != null){
			this._WearableUpdate(_wizardHat, pRights.varName);
		}
	}
	
	private void _MaskUpdate( EventData pEvent = null ) {
		MaskData pRights = Singleton<WardrobeManager>.Instance.selectedMask;
		if(pRights != null){
			Vector3 pMaskPosition = _wizardMask.transform.localPosition;
			// A mask flagged inFrontOfHat sits at local z -0.5, any other mask at -0.15.
			pMaskPosition.z = pRights.inFrontOfHat ? -0.5f : -0.15f;
			_wizardMask.transform.localPosition = pMaskPosition;
			this._WearableUpdate(_wizardMask, pRights.varName);
		}
	}
	
	private void _WearableUpdate( GameObject pClothPart, string pAnimationContainerName ) {
		// Set new animation clip
		tk2dSpriteAnimator pAnimator = pClothPart.GetComponent<tk2dSpriteAnimator>();
		
		// The visibility check and the load both use the container name plus the animation suffix.
		bool pVisible = ResourceManager.Instance.ResourceExists( pAnimationContainerName + StringTable.AnimationSuffix() );
		pClothPart.SetActive( pVisible );
		if(pVisible) {
			GameObject pTempClip = ResourceManager.Instance.GetByName( pAnimationContainerName + StringTable.AnimationSuffix() );
			GameObject pOldClip = pAnimator.Library.gameObject;
			pAnimator.Library = Instantiate( pTempClip.GetComponent<tk2dSpriteAnimation>() ) as tk2dSpriteAnimation;

			if (pAnimator.GetClipByName (StringTable.DefaultClipName()) != null) {
				pAnimator.PlayFromFrame (StringTable.DefaultClipName(), 0);
			}

			// Tracks by part name whether a part has already had a copy made here. The first swap
			// keeps the part's starting library and records the part; later swaps destroy the
			// previous copy. A hidden part is not recorded.
			if( _cloneAnimations.ContainsKey( pClothPart.name) && _cloneAnimations[pClothPart.name] == true){
				Destroy( pOldClip );
			} else{
				_cloneAnimations.Add( pClothPart.name, true );
			}
		}
	}
}

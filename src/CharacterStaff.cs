/*
 * Keeps the staff sprite's animation library in line with the selected staff. Start applies it
 * once, and each staff-changed event swaps in a fresh copy of that staff's animation resource and
 * restarts the default clip from frame 0.
 */
using UnityEngine;
using GameData;
using Strings;

public class CharacterStaff : MonoBehaviour 
{
	// Objects
	private GameObject _staffSprite; 
	private bool _destroyOldStaff;
	
	// Use this for initialization
	void Start () 
	{
		_staffSprite = ChildFinder.FindChildByName( gameObject, StringTable.StaffPartName() );

		Singleton<EventManager>.Instance.AddEventListener(StringTable.StaffChangedEvent(), _StaffUpdate);
		
		// Force update when this component starts for the first time.
		_StaffUpdate();
		// Set only after the first update, so the library the sprite started with is kept and only
		// the copies made here are destroyed on later swaps.
		_destroyOldStaff = true;
	}
	
	void OnDestroy(){
		if( EventManager.exists ) {	
			Singleton<EventManager>.Instance.RemoveEventListener( StringTable.StaffChangedEvent(), _StaffUpdate );
		}
	}
	
	private void _StaffUpdate( EventData pEvent = null ) 
	{
		StaffData pStaff = Singleton<StaffManager>.Instance.selectedStaff;

		if (pStaff == null)
			return;

		// Set new staff clip
		tk2dSpriteAnimator pAnimator = _staffSprite.GetComponent<tk2dSpriteAnimator>();
		GameObject pTempClip = ResourceManager.Instance.GetByName( pStaff.varName + StringTable.AnimationSuffix() );
		GameObject pOldClip = pAnimator.Library.gameObject;

		pAnimator.Library = Instantiate( pTempClip.GetComponent<tk2dSpriteAnimation>() ) as tk2dSpriteAnimation;
		if (pAnimator.GetClipByName (StringTable.DefaultClipName()) != null) {
			pAnimator.PlayFromFrame (StringTable.DefaultClipName(), 0);
		}

		if( _destroyOldStaff ) {
			Destroy( pOldClip );
		}
	}
}

/*
 * Test helper: each Space press plays the second string-table clip if the first is playing, and
 * otherwise plays the first, on this object's sprite animator.
 */
using UnityEngine;
using Strings;

public class WizardTest : MonoBehaviour {

	private tk2dSpriteAnimator _myAnimator;

	private tk2dSpriteAnimationClip _clip1;
	private tk2dSpriteAnimationClip _clip2;

	// Use this for initialization
	void Start () {
		_myAnimator = GetComponent<tk2dSpriteAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space)){
			_SwitchAnimations();
		}
	}

	private void _SwitchAnimations(){
		if(_myAnimator.IsPlaying(StringTable.FirstTestClip())) {
			_myAnimator.Play(StringTable.SecondTestClip());
		} else {
			_myAnimator.Play(StringTable.FirstTestClip());
		}
	}
}

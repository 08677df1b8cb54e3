/*
 * Plays a one-shot sprite animation at a fixed depth of z = 3 when the object starts, then
 * destroys the object when the animation completes.
 */
using Strings;
using UnityEngine;

public class PoofController : MonoBehaviour {
	public string animationName = StringTable.abD();
	
	void Start () {
		Vector3 pos = transform.position;
		pos.z = 3f;
		transform.position = pos;
		
		this._PlayPoof();
	}
	
	private void _PlayPoof() {
		
		tk2dSpriteAnimator animator = gameObject.GetComponent<tk2dSpriteAnimator>();
		// Assignment replaces any other completion handler on this animator.
		animator.AnimationCompleted = _HandleAnimationCompleted;
		
		animator.Play(animationName);
	}
	
	private void _HandleAnimationCompleted(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
		sprite.AnimationCompleted= null;
		Object.Destroy(gameObject);
	}
}

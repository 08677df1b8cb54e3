/*
 * Plays one star-poof animation on its sprite animator when started and destroys its own
 * GameObject once the clip completes. It clears the completion callback first, so the callback
 * cannot fire again.
 */
using UnityEngine;

public class StarPoofController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Init ();
	}

	void Init () {
		tk2dSpriteAnimator animator = gameObject.GetComponent<tk2dSpriteAnimator> ();
		animator.AnimationCompleted = _HandleAnimationCompleted;

		animator.Play (CCC.AnimationLevelUpStarPoof);
	}

	void _HandleAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip) {
		animator.AnimationCompleted = null;
		Destroy (gameObject);
	}


}

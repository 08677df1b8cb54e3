/*
 * Sets the object's z to 3, plays its named sprite animation, and destroys the object when that
 * clip completes.
 */
using UnityEngine;
using Strings;

public class BrickDustController : MonoBehaviour {

	public string animationName = StringTable.yN();

	// Use this for initialization
	void Start () {
		Vector3 position = this.transform.position;
		position.z = 3;
		this.transform.position = position;
		this.Play();
	}

	private void Play()
	{
		tk2dSpriteAnimator spriteAnimator = base.gameObject.GetComponent<tk2dSpriteAnimator>();
		// Plain assignment replaces any other completion handler already set on this animator.
		spriteAnimator.AnimationCompleted = _HandleAnimationCompleted;
		spriteAnimator.Play(this.animationName);
	}

	private void _HandleAnimationCompleted(tk2dSpriteAnimator aAnimator, tk2dSpriteAnimationClip aClip)
	{
		// Unhooks the handler before the object is destroyed.
		aAnimator.AnimationCompleted = null;
		GameObject.Destroy(base.gameObject);
	}
}

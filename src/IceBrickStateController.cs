/*
 * Ice state that makes the brick slippery by setting static friction to zero and dynamic friction
 * to 0.03 on each collider's material. On Disable, when the settings singleton still exists, it
 * restores friction from settings. MakePhysical switches to the idle clip and returns to the
 * normal state after 0.3 s.
 */
using UnityEngine;

public class IceBrickStateController : BrickStateController {
	
	public GameObject shine;
	
	public override void Enable(string state, object param = null) {
		// Collider.material returns a per-collider instance, so other colliders sharing the asset
		// keep their own friction.
		foreach(Collider collider in _brick.collisionController.colliders) {
			collider.material.staticFriction = 0f;
			collider.material.dynamicFriction = 0.03f;
		}
	}
	
	public override void Disable(string state) {
		// Skipped when the settings singleton no longer exists, leaving the ice friction in place.
		if(Singleton<SettingsManager>.exists)
		foreach(Collider collider in _brick.collisionController.colliders) {
			collider.material.staticFriction = Singleton<SettingsManager>.Instance.staticFriction;
			collider.material.dynamicFriction = Singleton<SettingsManager>.Instance.dynamicFriction;
		}
	}
	
	public override void MakePhysical() {
		tk2dSpriteAnimator s = GetComponent<tk2dSpriteAnimator>();
		if(s!=null)s.Play("idle");
		Invoke("_SetNormalBrickState", 0.3f);
		base.MakePhysical();
	}
	
	private void _PlayShine() {
		if(shine != null) {
			shine.SetActive(true);
			shine.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.8f);
			tk2dSpriteAnimator a = shine.GetComponent<tk2dSpriteAnimator>();
			a.AnimationCompleted = _DoneShine;
			a.Play("initial");
		}
	}
	
	private void _DoneShine(tk2dSpriteAnimator a, tk2dSpriteAnimationClip c) {
		shine.SetActive(false);
	}
	
}

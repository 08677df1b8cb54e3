/*
 * Collision controller for the roof piece. It uses all child colliders, creates no trigger fans,
 * ignores resizing, and hides its floorSensor child on collision entry.
 */
using UnityEngine;

public class RoofCollisionController : BrickCollisionController {
	
	private GameObject floorSensor;
	
	void Start() {
		floorSensor = ChildFinder.FindChildByName(gameObject, "floorSensor");
	}
	
	public override void CreateColliders() {
	}
	
	protected override void _InitColliders() {
		_colliders = GetComponentsInChildren<Collider>();
	}
	
	public override void SetColliderSize(float width, float height) {
	}
	
	protected override void _HandleCollisionEnter (Collider collider, bool move = true)
	{
		// The sensor is deactivated on every call, including hits that carry no BrickCollider.
		base._HandleCollisionEnter (collider, move);
		if(floorSensor != null) 
			floorSensor.SetActive(false);
	}
	
}

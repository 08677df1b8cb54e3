/*
 * Tracks which brick colliders this object touches and works out from them whether it belongs to
 * the tower. Physics collision callbacks, sweep-test hits and trigger-fan queries all feed
 * _HandleCollisionEnter. That method records the other collider in _all (only when move is true)
 * and in _objects (when it carries a Brick), then re-evaluates tower contact through _Monitor.
 * Update purges destroyed colliders, and LateUpdate re-runs _Monitor every frame. isPartOfTower
 * becomes true only after tower contact has been held for more than a quarter second of
 * accumulated frame time. The class also clips moves and rotations against obstacles and measures
 * world bounds over its colliders.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class BrickCollisionController : MonoBehaviour {
	
	/// <summary>
	/// Accumulated touching time must exceed this many seconds before isPartOfTower reports true.
	/// At 60 fps that takes 16 frames, since 15 × 1/60 is exactly 0.25, which is not greater than
	/// the limit.
	/// </summary>
	private const float _DELAY_UNTIL_FORGET = 0.25f;
	
	/// <summary>
	/// Colliders used for resizing and for the GetReal* bound measurements; subclasses can fill
	/// this differently through _InitColliders.
	/// </summary>
	protected Collider[] _colliders;
	
	/// <summary>
	/// Trigger fans scanned by GetRotationAndHitLeft/Right; they are null after DestroyColliders,
	/// which makes those methods return the input rotation unchanged.
	/// </summary>
	private CombinedTrigger[] _leftTriggers;
	private CombinedTrigger[] _rightTriggers;
	/// <summary>
	/// Root objects of every trigger, kept so DestroyColliders can destroy them.
	/// </summary>
	private GameObject[] _triggers;
	
	/// <summary>
	/// Touched colliders that belong to a Brick, keyed by the touched collider, so a brick touching
	/// with several colliders has several entries.
	/// </summary>
	private Dictionary<Collider, Brick> _objects;
	/// <summary>
	/// Every touched BrickCollider keyed by collider, filled only on the move == true path; it
	/// drives isCollidingWithObject and the tower check.
	/// </summary>
	private Dictionary<Collider, BrickCollider> _all;
	
	public delegate void BrickCollisionHandler(BrickCollider other);
 	public event System.Action<Vector3> CollisionContact;
	public event BrickCollisionHandler BrickCollisionEnter;
	public event BrickCollisionHandler BrickCollisionExit;
	
	/// <summary>
	/// Clearance used by GetMoveAndHit (doubled for large bricks) and added on both sides by
	/// GetRealWidth.
	/// </summary>
	public float shrink = 0f;
	
	private bool __touching = false;
	private float __touching_time = 0f;
	/// <summary>
	/// Frame in which touch time was last added, so several _Monitor calls within one frame add
	/// Time.deltaTime only once.
	/// </summary>
	private int __touching_frame = -1;
	/// <summary>
	/// Refreshed by every _Monitor call. Neighbouring bricks read it in __TouchingTower, so contact
	/// with the platform propagates along chains of touching bricks.
	/// </summary>
	[HideInInspector]public bool isTouchingTower = false;
	
	void Awake() {
		_objects = new Dictionary<Collider, Brick>();
		_all = new Dictionary<Collider, BrickCollider>();
		
		_InitColliders();
	}
	
	void Update() {
		__RemoveOldCollisionsManually();
	}
	
	/// <summary>
	/// Re-evaluating every frame keeps the touch timer growing while contact lasts, even when no
	/// new collision events arrive.
	/// </summary>
	void LateUpdate() {
		_Monitor();
	}
	
	/// <summary>
	/// RoofCollisionController overrides this to take all child colliders instead of only those
	/// under the "colliders" child.
	/// </summary>
	protected virtual void _InitColliders() {
		_colliders = ChildFinder.FindChildByName(gameObject, "colliders").GetComponentsInChildren<Collider>();
	}

	/// <summary>
	/// Collects CombinedTrigger children that already exist rather than instantiating new ones.
	/// </summary>
	public virtual void CreateColliders() {
		_CreateCircularColliders();
	}
	
	/// <summary>
	/// Clones the first child into two fans of 90/angle triggers each. For example, angle 15 gives
	/// 6 per side: the right side at -15, -30 … -90 degrees and the left side at +15 … +90.
	/// _triggers holds the right fan in slots 0–5 and the left fan in slots 6–11.
	/// </summary>
	private void __CreateTriggers(float angle) {
		
		GameObject instance = transform.GetChild(0).gameObject;
		int amount = (int)(90f / angle);
		
		_rightTriggers = new CombinedTrigger[amount];
		_leftTriggers = new CombinedTrigger[amount];
		
		_triggers = new GameObject[amount * 2];
		
		__AddTriggers(_rightTriggers, instance, -angle, amount, 0);
		__AddTriggers(_leftTriggers, instance, angle, amount, amount);
	}
	
	public void DestroyColliders() {
		
		if(_triggers != null)
		foreach(GameObject trigger in _triggers) {
			Destroy(trigger);
		}
		
		_triggers = null;
		_rightTriggers = null;
		_leftTriggers = null;
		
	}
	
	private void __AddTriggers(CombinedTrigger[] list, GameObject instance, float offset, int amount, int parse) {
		for(int index = 0; index < amount; index++) {
			// Rotation is offset × (index + 1), so each trigger sits one step further from zero
			// than the previous one.
			GameObject child = Instantiate(instance, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, offset + index * offset)) as GameObject;
			__PrepareTrigger(list, child, index, parse);
		}
	}
	
	/// <summary>
	/// Every collider in the clone becomes a trigger with a TriggerTest. The CombinedTrigger on the
	/// clone's root is what the scan queries. The clone is reparented and recentred on this object.
	/// </summary>
	private void __PrepareTrigger(CombinedTrigger[] list, GameObject instance, int index, int parse) {
		Collider[] colliders = instance.GetComponentsInChildren<Collider>();
		foreach(Collider collider in colliders) {
			collider.isTrigger = true;
			collider.gameObject.AddComponent<TriggerTest>();
		}
		
		list[index] = instance.AddComponent<CombinedTrigger>();
		instance.transform.parent = transform;
		instance.transform.localPosition = new Vector3(0f, 0f, 0f);
		
		_triggers[index + parse] = instance;
	}
	
	private void _CreateCircularColliders() {
		
		// Triggers go left when their local z rotation is below 180° and right otherwise. Each
		// side's array holds half the count, so the children are expected to split evenly. The
		// scan order in __GetRotationAndHit follows this hierarchy order.
		CombinedTrigger[] triggers = gameObject.GetComponentsInChildren<CombinedTrigger>();
		
		int fraction = triggers.Length / 2;
		
		int left = 0;
		int right = 0;
		
		_triggers = new GameObject[triggers.Length];
		_leftTriggers = new CombinedTrigger[fraction];
		_rightTriggers = new CombinedTrigger[fraction];
		
		for(int index = 0; index < triggers.Length; index++) {
			CombinedTrigger trigger = triggers[index];
			_triggers[index] = trigger.gameObject;
			
			if(triggers[index].transform.localEulerAngles.z<180f) {
				_leftTriggers[left] = trigger;
				left++;
			}
			else {
				_rightTriggers[right] = trigger;
				right++;
			}
		}
	}
	
#region Collision Handling
	
	void OnCollisionEnter(Collision collision) {
		_HandleCollisionEnter(collision.collider);
		foreach(ContactPoint point in collision.contacts)
		OnCollisionContact(point.point);
	}
	
	/// <summary>
	/// Objects without a BrickCollider on themselves or a parent are ignored. move is false for
	/// sweep-test hits: those are not stored in _all, but a BirdController gets HandleCollision
	/// instead. The enter event is raised on both paths.
	/// </summary>
	protected virtual void _HandleCollisionEnter(Collider collider, bool move = true) {
		if(collider != null) {
			BrickCollider collid = ChildFinder.FindComponentInParent<BrickCollider>(collider.gameObject, true);
			if(collid != null) {
				__AddCollidingObject(collid, collider, move);
				OnBrickCollisionEnter(collid);
			}
		}
	}
	
	private void __HandleCollisionEnter(RaycastHit[] hit) {
		foreach(RaycastHit h in hit) {
			_HandleCollisionEnter(h.collider, false);
		}
	}
	
	void OnCollisionExit(Collision collision) {
		Collider collider = collision.collider;
		if(collider != null) {
			BrickCollider collid = ChildFinder.FindComponentInParent<BrickCollider>(collider.gameObject, true);
			if(collid != null) {
				__RemoveCollidingObject(collid, collider);
				OnBrickCollisionExit(collid);
			}
		}
	}
	
	/// <summary>
	/// Keying by collider makes repeated enters for the same collider harmless. Calling _Monitor at
	/// once updates isTouchingTower without waiting for LateUpdate.
	/// </summary>
	private void __AddCollidingObject(BrickCollider collid, Collider collider, bool move = true) {
		if(move) {
			if(!_all.ContainsKey(collider)) {
				_all.Add(collider, collid);
			}
		}
		else {
			if(collid is BirdController) {
				(collid as BirdController).HandleCollision(gameObject);
			}
		}
		
		Brick brick = collid.gameObject.GetComponent<Brick>();
		if(brick != null && !_objects.ContainsKey(collider))
			_objects.Add(collider, brick);
			
		_Monitor();
	}
	
	/// <summary>
	/// The Brick lookup only gates removal from _objects; _all is cleared for any BrickCollider.
	/// </summary>
	private void __RemoveCollidingObject(BrickCollider collid, Collider collider) {
		if(_all.ContainsKey(collider))
			_all.Remove(collider);
		
		Brick brick = collid.gameObject.GetComponent<Brick>();
		if(brick != null && _objects.ContainsKey(collider))
			_objects.Remove(collider);
			
		_Monitor();
	}
	
	/// <summary>
	/// Destroyed Unity objects compare equal to null, which is how stale keys are found. Keys are
	/// gathered first because a dictionary cannot be changed while it is being enumerated. A key
	/// found in both loops is removed twice, and Dictionary.Remove simply returns false for a
	/// missing key.
	/// </summary>
	private void __RemoveOldCollisionsManually() {
		
		ArrayList toRemove = new ArrayList();
		
		foreach(Collider key in _all.Keys){
			if(key == null  || key.gameObject == null) {
				toRemove.Add(key);
			}
		}
		
		foreach(Collider key in _objects.Keys){
			if(key == null  || key.gameObject == null) {
				toRemove.Add(key);
			}
		}
		
		foreach(Collider key in toRemove) {
			_all.Remove(key);
			_objects.Remove(key);
		}
	}
	
	/// <summary>
	/// Any frame without tower contact resets the timer to zero, so isPartOfTower drops immediately
	/// while rising only after the delay.
	/// </summary>
	private void _Monitor() {
		isTouchingTower = __TouchingTower();
		
		if(isTouchingTower) {
			if(__touching_frame != Time.frameCount) {
				__touching_time += Time.deltaTime;
				__touching_frame = Time.frameCount;
			}
		}
		else
			__touching_time = 0f;
		
		__touching = __touching_time > _DELAY_UNTIL_FORGET;
	}
	
	/// <summary>
	/// A platform counts immediately. A brick counts if it is part of the tower or is itself
	/// touching it. A neighbour's isTouchingTower is whatever its last _Monitor produced, so
	/// propagation can lag by a frame.
	/// </summary>
	private bool __TouchingTower() {
		foreach(BrickCollider collider in _all.Values){
			if(collider is PlatformCollider) {
				return true;
			}
			
			if(collider != null && collider.gameObject != null) {
				Brick brick = collider.gameObject.GetComponent<Brick>();
				if(brick != null) {
					if(brick.isPartOfTower || brick.collisionController.isTouchingTower) {
						return true;
					}
				}
			}
		}
		return false;
	}
	
	private void OnBrickCollisionEnter(BrickCollider collid) {
		if(BrickCollisionEnter != null) {
			BrickCollisionEnter(collid);
		}
	}
	
	private void OnBrickCollisionExit(BrickCollider collid) {
		if(BrickCollisionExit != null) {
			BrickCollisionExit(collid);
		}
	}
	
	/// <summary>
	/// Adds to the current box size rather than setting it, so repeated calls accumulate. For
	/// example, a size of (1,1,1) with width 0.2 and height 0.1 becomes (1.2,1.1,1). Non-box
	/// colliders are untouched.
	/// </summary>
	public virtual void SetColliderSize(float width, float height) {
		foreach(Collider collider in _colliders) {
			if(collider is BoxCollider) {
				__SetSize((collider as BoxCollider), width, height);
			}
		}
	}
	
	private void __SetSize(BoxCollider box, float width, float height) {
		__SetSize(box, width, height, 0f);
	}
	
	private void __SetSize(BoxCollider box, float width, float height, float y) {
		box.size = box.size + new Vector3(width, height, 0f);
		box.center = box.center + new Vector3(0f, y, 0f);
	}
	
#endregion Collision Handling
	
#region Triggers
	
	public Vector3 GetRotationAndHitLeft(float rotation) {
		return __GetRotationAndHit(_leftTriggers, rotation);
	}
	
	public Vector3 GetRotationAndHitRight(float rotation) {
		return __GetRotationAndHit(_rightTriggers, rotation);
	}
	
	/// <summary>
	/// Walks the fan in order while triggers report collisions and stops at the first clear one;
	/// the last colliding trigger supplies the angle. If the first three collide and the fourth
	/// does not, the third trigger's z is returned. The colliders inside it are registered as
	/// collisions. If the first trigger is clear, the input rotation comes back. The angle is
	/// localEulerAngles.z, in the range 0–360, so the right side yields values such as 345 rather
	/// than -15.
	/// </summary>
	private Vector3 __GetRotationAndHit(CombinedTrigger[] triggers, float rotation) {
		
		if(triggers == null || triggers.Length == 0) {
			return Vector3.forward * rotation;
		}
		
		CombinedTrigger trigger;
		
		bool hit = false;
		CombinedTrigger last = triggers[0];
		
		for(int index = 0; index < triggers.Length; index++) {
			trigger = triggers[index];
			if(trigger.getCollisions() == 0) {
				break;
			}
			
			hit = true;
			last = trigger;
		}
		
		if(hit) {
			foreach(TriggerTest child in last.children) {
				foreach(Collider collider in child.colliders) {
					_HandleCollisionEnter(collider);
				}
			}
			
			return Vector3.forward * last.gameObject.transform.localEulerAngles.z;
		}
		else {
			return Vector3.forward * rotation;
		}
	}
	
#endregion Triggers
	
#region Raycasting
	
	public Vector3 GetMoveAndHit(Vector3 move) {
		return GetMoveAndHit(move, 0f);
	}
	
	/// <summary>
	/// The sweep is lengthened by the clearance and shortened by addition. On a hit, the nearest
	/// distance is converted back into a move. Example: a 1-unit move with shrink 0.1 and addition
	/// 0 sweeps 1.1; a hit at 0.6 returns 0.5 along the move. A hit nearer than shrink − addition
	/// gives a vector opposite to move. This requires a Brick component on the same object.
	/// </summary>
	public virtual Vector3 GetMoveAndHit(Vector3 move, float addition) {
		
		float shrink = this.shrink;
		if(gameObject.GetComponent<Brick>().large)
			shrink *= 2f;
		
		RaycastHit[] hit = gameObject.rigidbody.SweepTestAll(move.normalized, move.magnitude + shrink - addition);
		
		if(hit.Length > 0) {
			__HandleCollisionEnter(hit);
			
			RaycastHit closest = hit[0];
			
			foreach(RaycastHit entry in hit) {
				if(entry.distance < closest.distance)
					closest = entry;
			}
			
			return move.normalized * (closest.distance - shrink + addition);
		}
		
		return move;
	}
	
#endregion Raycasting
	
	public bool isCollidingWithObject {
		get {
			return _all.Count>0;
		}
	}
	
	public bool isCollidingWithBrick{
		get {
			return _objects.Count>0;
		}
	}
	
	/// <summary>
	/// Returns the live internal dictionary, so callers see later changes and share its state.
	/// </summary>
	public Dictionary<Collider, BrickCollider> collidingObjects {
		get {
			return _all;
		}
	}
	
	public Dictionary<Collider, Brick> collidingBricks{
		get {
			return _objects;
		}
	}
	
	public Collider[] colliders {
		get {
			return _colliders;
		}
	}
	
	/// <summary>
	/// The delayed flag, distinct from isTouchingTower, which changes on every check.
	/// </summary>
	public bool isPartOfTower {
		get {
			return __touching;
		}
	}
	
	/// <summary>
	/// Highest collider top in world space; with no colliders the result is Int32.MinValue
	/// converted to float.
	/// </summary>
	public float GetRealHeight() {
		float height = Int32.MinValue;
		foreach(Collider collider in _colliders) {
			float detected = collider.bounds.max.y;
			if(detected > height) {
				height = detected;
			}
		}
		return height;
	}
	
	/// <summary>
	/// World span from the lowest min.x to the highest max.x, plus the clearance on both sides
	/// scaled by x scale. A span of 2 with shrink 0.1 and scale 1 gives 2.2.
	/// </summary>
	public float GetRealWidth() {
		float min = -100f;
		float max = -100f;
		foreach(Collider collider in _colliders) {
			float detectedMin = collider.bounds.min.x;
			float detectedMax = collider.bounds.max.x;
			if(min == -100f || detectedMin < min)
				min = detectedMin;
			if(max == -100f || detectedMax > max)
				max = detectedMax;
		}
		return Mathf.Abs(max - min) + 2f * shrink*transform.localScale.x;
	}
	
	/// <summary>
	/// Lowest collider bottom; with no colliders the result is Int32.MaxValue converted to float.
	/// </summary>
	public float GetRealBottom() {
		float bottom = Int32.MaxValue;
		foreach(Collider collider in _colliders) {
			float detected = collider.bounds.min.y;
			if(detected < bottom) {
				bottom = detected;
			}
		}
		return bottom;
	}
	
	/// <summary>
	/// Leftmost collider edge; Single.MaxValue when there are no colliders.
	/// </summary>
	public float GetRealLeft() {
		float left = Single.MaxValue;
		foreach(Collider collider in _colliders) {
			float detected = collider.bounds.min.x;
			if(detected < left) {
				left = detected;
			}
		}
		return left;
	}
	
	/// <summary>
	/// Rightmost collider edge; Single.MinValue when there are no colliders.
	/// </summary>
	public float GetRealRight() {
		float right = Single.MinValue;
		foreach(Collider collider in _colliders) {
			float detected = collider.bounds.max.x;
			if(detected > right) {
				right = detected;
			}
		}
		return right;
	}
	
	private void OnCollisionContact(Vector3 point)
	{
		if(CollisionContact != null)
		{
			CollisionContact(point);
		}
	}
	
}

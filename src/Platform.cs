using UnityEngine;

public class Platform : MonoBehaviour {

	/// <summary>
	/// These values are only filled in by CalculateWidthRange. GetRealHeight does not store its
	/// result here.
	/// </summary>
	private float _realHeight;
	private float _right;
	private float _left;
	
	//tells us the actual height of the platform - based on the highest collider , which could be a long way from where the metaball is placed
	public float realHeight { 
		get {
			return this._realHeight;
		}
	}
	public float realRight { 
		get {
			return this._right;
		}
	}
	public float realLeft { 
		get {
			return this._left;
		}
	}
	
	void Start() {
		Singleton<BrickManager>.Instance.AddPlatform(this);
	}
	
	void OnDestroy() {
		if(Singleton<BrickManager>.exists) {
			Singleton<BrickManager>.Instance.RemovePlatform(this);
		}
	}
	
	public float GetRealHeight() {
		// The search starts at 0, so a platform lying wholly below y = 0 reports 0. A platform
		// with no box colliders also reports 0.
		float currentMaxHeight = 0f;
		BoxCollider[] boxes = gameObject.GetComponentsInChildren<BoxCollider>();
		
		foreach(BoxCollider boxCollider in boxes) {
			float h = boxCollider.bounds.max.y;
			if(h > currentMaxHeight) {
				currentMaxHeight = h;
			}
		}
		
		return currentMaxHeight;
	}
	
	//can only call this if you wnat to know it BEFORE bricks get added, because it does a naive transverse through all colliders
	public void CalculateWidthRange() {
		// Both edges start at 0, so the range always includes x = 0. For example, boxes spanning
		// 2..5 give left 0 and right 5.
		this._left = 0f;
		this._right = 0f;
		BoxCollider[] boxes = gameObject.GetComponentsInChildren<BoxCollider>();
		
		foreach(BoxCollider boxCollider in boxes) {
			float leftBound = boxCollider.bounds.min.x;	
			float rightBound = boxCollider.bounds.max.x;
			
			this._left = leftBound < this._left ? leftBound : this._left;
			this._right = rightBound > this._right ? rightBound : this._right;
		}
	}
	
}

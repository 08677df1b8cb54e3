/*
 * Follows move events with a damped copy of the sender's position and zoom, listening from Start
 * until OnDestroy.
 */
using UnityEngine;
using App.Definitions;
using Commands;

public class ParallaxCamera : MonoBehaviour {
	
	public float distance = 1.0f;

	// default values
	protected float _defaultY = 13;
	protected float _defaultZ = 14.0f;

	// Use this for initialization
	void Start () {
		Singleton<EventManager>.Instance.AddEventListener(MoveEvent.MOVE, OnMoveMoveCamera);
	}
	
	void OnDestroy() {
		if (Singleton<EventManager>.exists)
			Singleton<EventManager>.Instance.RemoveEventListener(MoveEvent.MOVE, OnMoveMoveCamera);
	}
	
	/// <summary>
	/// The y and z of the event vector are scaled toward the defaults by 1/distance, so a distance
	/// of 1 copies them unchanged.
	/// </summary>
	void OnMoveMoveCamera(EventData e) {
		Vector3 v = (Vector3)e.data;
		Vector3 v2 = gameObject.transform.localPosition;
		
		v2.y = (v.y - _defaultY) / distance + _defaultY;
		gameObject.transform.localPosition = v2;
		
		camera.orthographicSize = (v.z - _defaultZ) / distance + _defaultZ;
	}
}

/*
 * Shows rotating sun rays only while the game is in the void state. Each state change to
 * ST_INTHEVOID instantiates twelve rays, and a change to any other state destroys every tracked
 * ray. Both sets use a rotation time of 8, with the second set turning the other way.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Commands;

public class SunRaysManager : MonoBehaviour {
	private const int Big_Count = 6;
	private const int Small_Count = 6;
	private const float Rotate_Time = 8;

	private ArrayList mSunRaysArray;
	
	// Use this for initialization
	void Start () {
		// Created before subscribing, so the state handler always has a list.
		mSunRaysArray = new ArrayList ();

		Singleton<EventManager>.Instance.AddEventListener (StateChangeEvent.CHANGE, _StateChanged);
	}

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (StateChangeEvent.CHANGE, _StateChanged);
		}
	}

	private void _StateChanged(EventData e) {
		string newState = (e as StateChangeEvent).stateName;
		if (newState == CCC.ST_INTHEVOID) {
			_CreateSunRays();
		} else {
			_DestroyAllSunRays();
		}

	}

	private void _CreateSunRays() {
		// 360 / 6 = 60, so the clockwise set sits at 0, 60, …, 300 degrees.
		float rotateAngle = 360 / Big_Count;
		for (int index = 0; index < Big_Count; index++) {
			GameObject sunRay = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_SunRay, transform.position, gameObject);
			sunRay.transform.Rotate (new Vector3(0, 0, rotateAngle*index));

			sunRay.GetComponent<RotationTween>().rotateClockwise = true;
			sunRay.GetComponent<RotationTween>().rotationTime = Rotate_Time;

			mSunRaysArray.Add (sunRay);
		}

		rotateAngle = 360 / Small_Count;
		for (int index = 0; index < Small_Count; index++) {
			GameObject sunRay = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_SunRay, transform.position, gameObject);
			// Offset by half a step, so the counter-clockwise set starts between the others at 30,
			// 90, …, 330 degrees.
			sunRay.transform.Rotate (new Vector3(0, 0, rotateAngle*index + rotateAngle*0.5f));

			sunRay.GetComponent<RotationTween>().rotateClockwise = false;
			sunRay.GetComponent<RotationTween>().rotationTime = Rotate_Time;

			mSunRaysArray.Add (sunRay);
		}
	}

	private void _DestroyAllSunRays() {
		foreach (GameObject tmpSunRay in mSunRaysArray) {
			Destroy (tmpSunRay);
		}
		// A fresh list, so the next void state starts with no tracked rays.
		mSunRaysArray = new ArrayList ();
	}

	
}

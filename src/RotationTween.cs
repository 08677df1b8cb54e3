/*
 * In Start, runs one iTween RotateBy on its own object with z amount -1 when rotateClockwise is
 * set, else 1, plus _rotationTime.
 */
using UnityEngine;
using System.Collections;

public class RotationTween : MonoBehaviour {

	float _rotationTime = 4;

	public bool rotateClockwise;

	void Start() {
		Vector3 rotation;
		if (rotateClockwise)
			rotation = new Vector3(0, 0, -1);
		else 
			rotation = new Vector3(0, 0, 1);

		Hashtable hash = new Hashtable();
		hash.Add(Strings.StringTable.aAE(), rotation);
		hash.Add(Strings.StringTable.wi(), _rotationTime);
		hash.Add(Strings.StringTable.wW(), Strings.StringTable.Yu());
		hash.Add(Strings.StringTable.xv(), Strings.StringTable.ZS());
		
		iTween.RotateBy(gameObject, hash);
	}

	/// <summary>
	/// Only takes effect if set before Start builds the tween.
	/// </summary>
	public float rotationTime {
		set { this._rotationTime = value; }
	}
}

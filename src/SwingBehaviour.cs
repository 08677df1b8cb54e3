/*
 * Swings two tails and two lanterns together, setting each z angle to |sin(t × acceleration)| ×
 * floatingRange so they rise from 0 to floatingRange and back. After each full swing it pauses for
 * a random 3 to 9 seconds, and t advances only while not paused.
 */
using UnityEngine;
using System.Collections;

public class SwingBehaviour : MonoBehaviour
{
	public GameObject tail1;
	public GameObject tail2;
	public GameObject latern1;
	public GameObject latern2;
	Vector3 rotateLantern;
	public float frequency = 2.0f;
	public float floatingRange;
	public float acceleration = 1.0f;
	bool Flag;
	/// <summary>
	/// Turns false once a swing passes its peak, so the low point triggers only one pause per
	/// swing.
	/// </summary>
	bool Flag1 = true;
	/// <summary>
	/// Zero until the first swing ends, so the waits started by Start and OnEnable are zero-length.
	/// </summary>
	float RandomTime;
	float t;


	// Use this for initialization
	void Start ()
	{
		StartCoroutine (After ());
	}
	
	void OnEnable() {
		StartCoroutine (After ());
	}

	IEnumerator After () {
		Flag = true;
		yield return new WaitForSeconds(RandomTime);
		Flag = false;
	}


	// Update is called once per frame
	void Update ()
	{
		if (Flag == true) {
			return;
		}

		// Elapsed time is divided by frequency, so larger values slow the swing.
		t = t + Time.deltaTime/frequency;
		float temp = (Mathf.Abs (Mathf.Sin (t * acceleration)));
		rotateLantern.z = (temp * floatingRange);

		tail1.transform.localEulerAngles = rotateLantern;
		latern1.transform.localEulerAngles = rotateLantern;

		tail2.transform.localEulerAngles = rotateLantern;
		latern2.transform.localEulerAngles = rotateLantern;
		// Above 0.95 counts as the peak and below 0.05 as the rest point.
		if (temp > 0.95) {
			Flag1 = false;
		}

		if (temp < 0.05&&Flag1==false) {
			Flag1 = true;
			random ();
		}

	}

	void random() {
		// Integer Random.Range excludes the upper bound, giving whole seconds from 3 to 9.
		RandomTime = Random.Range (3, 10);
		StartCoroutine (After ());
	}
}

/*
 * Defines a MonoBehaviour whose Start and Update methods both have empty bodies.
 */
using UnityEngine;

public class TutorialWizardPositioner : MonoBehaviour {

	void Start() {
		
	}
	
	void Update() {
	}
}

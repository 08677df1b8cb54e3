/*
 * When the object wakes, copies gravity and the solver iteration count from SettingsManager into
 * Unity's global physics settings, and friction and bounciness into the assigned brick material.
 */
using UnityEngine;

public class PhysicsManager : MonoBehaviour {
	
	public PhysicMaterial brickPhysicsMaterial;
	
	
	private void Awake() {
		//set up physics based on settingsManager singleton, should be ready
		Physics.gravity = new Vector3(0, Singleton<SettingsManager>.Instance.gravity, 0);
		Physics.solverIterationCount  = Singleton<SettingsManager>.Instance.solverIterationCount;
		
		// The material is optional; without one, only the global settings change.
		if(brickPhysicsMaterial) {
			brickPhysicsMaterial.staticFriction = Singleton<SettingsManager>.Instance.staticFriction;
			brickPhysicsMaterial.dynamicFriction = Singleton<SettingsManager>.Instance.dynamicFriction;
			brickPhysicsMaterial.bounciness = Singleton<SettingsManager>.Instance.bounciness;
		}
		
	}
}

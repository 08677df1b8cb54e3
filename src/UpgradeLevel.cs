/*
 * Switches a level icon: IsOn true activates the child named off and hides on; Awake sets it
 * false.
 */
using UnityEngine;

public class UpgradeLevel : MonoBehaviour {
	private GameObject off; 		// 点亮图标
	private GameObject on;		 	// 关闭图标

	void Awake() {
		off = ChildFinder.FindChildByName(gameObject, "off");
		on = ChildFinder.FindChildByName(gameObject, "on");
		IsOn = false;
	}

	public bool IsOn {
		set {
			off.SetActive(value);
			on.SetActive(!value);
		}
	}
}

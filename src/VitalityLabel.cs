/*
 * Shows the stored vitality count in a UILabel, filling it in Start and rewriting it each time the
 * vitality key's event fires.
 */
using UnityEngine;
using Commands;

public class VitalityLabel : MonoBehaviour {

	UILabel _label = null;

	// Use this for initialization
	void Start () {
		_label = GetComponent<UILabel>();
		_label.text = Singleton<VarManager>.Instance.GetVar<int>(VarManager.Key.VM_Vitality).ToString();
		Singleton<EventManager>.Instance.AddEventListener(VarManager.Key.VM_Vitality, OnChangeVar);
	}
	
	void OnDestroy() {
		// Skipped when the event manager is already gone, so destroy order at shutdown does no
		// harm.
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(VarManager.Key.VM_Vitality, OnChangeVar);
		}
	}
	
	void OnChangeVar(EventData evt) {
		_label.text = Singleton<VarManager>.Instance.GetVar<int>(VarManager.Key.VM_Vitality).ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Keeps houses in registration order and by varName, and reads the selected house from the
 * VarManager variable named by Strings.StringTable.Pi(). Each event of that name, and each Init,
 * runs HandleHouseChanged. It resets the previous house's selection variable to its unselected
 * value and sets the current house's variable to its selected value. Init falls back to the house
 * under Ik() when none is selected, so houses must be registered first.
 */
using System.Collections;
using UnityEngine;

public class HouseManager : Singleton<HouseManager>  {

	ArrayList _houseList = new ArrayList();
	Hashtable _houseMap = new Hashtable ();

	Conditions.HouseSelectionItem _prevHouse;

	void Start() {
		DontDestroyOnLoad(transform.gameObject);
	}

	public void Init() {
		// The check keeps repeated Init calls from subscribing the handler twice.
		if (!Singleton<EventManager>.Instance.HasEventListener(Strings.StringTable.Pi(), this.HandleHouseChanged))
			Singleton<EventManager>.Instance.AddEventListener(Strings.StringTable.Pi(), this.HandleHouseChanged);

		if (selectedHouse == null) {
			selectedHouse = (Conditions.HouseSelectionItem)_houseMap [Strings.StringTable.Ik()];
		}

		HandleHouseChanged (null);
	}

	void OnDestroy() {
		if (Singleton<EventManager>.exists)
			Singleton<EventManager>.Instance.RemoveEventListener(Strings.StringTable.Pi(), this.HandleHouseChanged);
	}

	public void RegisterHouse(Conditions.HouseSelectionItem house) {
		_houseList.Add (house);
		// A repeated varName replaces the map entry but adds a second list entry.
		_houseMap [house.varName] = house;
	}

	public ArrayList houses {
		get { return _houseList; }
	}

	public Conditions.HouseSelectionItem selectedHouse {
		get { return _houseMap [Singleton<VarManager>.Instance.GetVar<string>(Strings.StringTable.Pi())] as Conditions.HouseSelectionItem; }
		set { Singleton<VarManager>.Instance.SetVar(Strings.StringTable.Pi(), value.varName); }
	}

	void HandleHouseChanged(G.EventData ev) {
		if (_prevHouse != null && _prevHouse.selectionVarName != null && _prevHouse.selectionVarName != string.Empty) {
			Singleton<VarManager>.Instance.SetVarGeneric (_prevHouse.selectionVarName, _prevHouse.unselectedValue);
		}

		Conditions.HouseSelectionItem curHouse = _houseMap [Singleton<VarManager>.Instance.GetVar<string> (Strings.StringTable.Pi ())] as Conditions.HouseSelectionItem;
		if (curHouse != null && curHouse.selectionVarName != null && curHouse.selectionVarName != string.Empty) {
			NELogger.Log (Strings.StringTable.adA() + curHouse.selectionVarName + Strings.StringTable.fF() + curHouse.selectedValue.ToString ());
			Singleton<VarManager>.Instance.SetVarGeneric (curHouse.selectionVarName, curHouse.selectedValue);
		}

		// _prevHouse starts null, so the first run only applies the current house.
		_prevHouse = curHouse;
	}

}

/*
 * Finds the world-select screen's floor, world list and score board containers and three button
 * objects, and forwards a world index to the first three. Init searches objects carrying one tag
 * and picks each by its GameObject name through a static name-to-slot table. It runs once, and
 * every getter calls it, so lookup works even before Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldSelectManager : Singleton<WorldSelectManager>  {

	Floor _floor;
	WorldItemListContainer _worldItemListContainer;
	WorldScoreBoardContainer _worldScoreBoardContainer;
	GameObject _startButton;
	GameObject _shopButton;
	GameObject _settingButtons;
	float _worldIndex;

	bool _findComponentsDone;

	static Dictionary<string, int> _tagToComponentType;

	public Floor floor {
		get { 
			Init ();
			return _floor;
		}
	}

	public WorldItemListContainer worldItemListContainer {
		get { 
			Init ();
			return _worldItemListContainer;
		}
	}

	public WorldScoreBoardContainer worldScoreBoardContainer {
		get { 
			Init ();
			return _worldScoreBoardContainer;
		}
	}

	public GameObject startButton {
		get { 
			Init ();
			return _startButton;
		}
	}

	public GameObject shopButton {
		get { 
			Init ();
			return _shopButton;
		}
	}

	public GameObject settingButtons {
		get { 
			Init ();
			return _settingButtons;
		}
	}

	public float worldIndex {
		get { return _worldIndex; }
		// Each set pushes the value to the floor's houseIndex and to both containers' worldIndex.
		set {
			_worldIndex = value;
			this.ApplyWorldIndex (_worldIndex);
		}
	}

	void Start() {
		Init ();
	}

	public void Init() {
		if (_findComponentsDone)
			return;

		GameObject[] objs = GameObject.FindGameObjectsWithTag (Strings.StringTable.aDR()); 
		foreach (GameObject gameObj in objs) {
			string tag = gameObj.name;
			if (tag != null) {
				// Static, so the table is built once and shared by all instances.
				if (_tagToComponentType == null) {
					_tagToComponentType = new Dictionary<string, int> (6) {
							{ Strings.StringTable.aDr(), 0 },
							{ Strings.StringTable.aDS(), 1 },
							{ Strings.StringTable.aDs(), 2 },
							{ Strings.StringTable.aDT(), 3 },
							{ Strings.StringTable.aDt(), 4 },
							{ Strings.StringTable.aDU(), 5 },
					};
				}
				int componentType;
				if (_tagToComponentType.TryGetValue (tag, out componentType)) {
					switch (componentType) {
					case 0:
						_floor = gameObj.GetComponent<Floor>();
						break;
					case 1:
						_worldItemListContainer = gameObj.GetComponent<WorldItemListContainer>();
						break;
					case 2:
						_worldScoreBoardContainer = gameObj.GetComponent<WorldScoreBoardContainer>();
						break;
					case 3:
						_startButton = gameObj;
						break;
					case 4:
						_shopButton = gameObj;
						break;
					case 5:
						_settingButtons = gameObj;
						break;
					}
				}
			}
		}
		// Set even if some names were missing, so those fields stay null and later calls never
		// search again.
		_findComponentsDone = true;
	}

	public void Reset() {
		// Reset does not call Init, so before Init the list container is null and nothing is
		// updated.
		if (_worldItemListContainer != null)
			_worldItemListContainer.UpdateLists ();
	}

    #region Private
		
	void ApplyWorldIndex(float houseIndex) {
		if (!_findComponentsDone)
			Init ();
		
		// Floor and both containers must have been found, since they are used without null checks.
		_floor.houseIndex = houseIndex;
		_worldItemListContainer.worldIndex = houseIndex;
		_worldScoreBoardContainer.worldIndex = houseIndex;
	}
	#endregion

}

/*
 * Registers worlds in order and tracks the current one through the VarManager variable named by
 * Strings.StringTable.Pj(), which holds a world id. Every selection method goes through
 * SelectWorld. SelectWorld ignores out-of-range indices and writes the world id plus that world's
 * houseName under Pi(), the key HouseManager reads. Start builds per-world floor x ranges and
 * subscribes to the previous and next world events.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WorldManager : Singleton<WorldManager> {

	/// <summary>
	/// Built only in Start, so currentFloorWidthRange needs Start to have run; worlds without an
	/// entry get null.
	/// </summary>
	private Hashtable _floorWidthRanges;

	private List<string> _worldNames = new List<string>();
	private Dictionary<string, App.Levels.World> _worldsByName = new Dictionary<string, App.Levels.World>();

	private Dictionary<string, Conditions.MenuGroup> _groupMenuNames = new Dictionary<string, Conditions.MenuGroup>();

	public WorldManager() : base() { }

	public string newlyWorldName {
		get {
			int index = newlyWorldIndex;
			if (index != -1)
				return worldNames [index];
			return string.Empty;
		}
	}

	public int newlyWorldIndex {
		get {
			// Scans backwards, so it returns the highest index of an unlocked world: with A and B
			// unlocked and C locked it gives 1, and -1 if none is unlocked.
			for (int i = _worldNames.Count - 1; i >= 0; --i) {
				App.Levels.World curWorld = _worldsByName [_worldNames [i]];
				if (curWorld.unlocked)
					return i;
			}
			return -1;
		}
	}

	public int sumOfWorldLevel {
		get {
			int sum = 0;
			for (int i = 0; i < _worldNames.Count; ++i)
				sum += Singleton<VarManager>.Instance.GetVar<int> (_worldNames [i]);
			return sum;
		}
	}

	public int currentWorldIndex {
		get {
			string  currentWorld = Singleton<VarManager>.Instance.GetVar<string> (Strings.StringTable.Pj ());
			// Gives -1 for an unregistered id; then hasPreviousWorld is false and hasNextWorld is
			// true whenever any world is registered.
			return _worldNames.IndexOf (currentWorld);
		}
	}

	public int newlyUnlockedWorldIndex {
		get { return this.FindNewlyUnlockedWorldIndex (); }
	}

	public bool hasPreviousWorld {
		get { return currentWorldIndex > 0; }
	}

	public bool hasNextWorld {
		get { return currentWorldIndex < _worldNames.Count - 1; }
	}

	public BrickManager.WidthRange currentFloorWidthRange {
		get {
			string currentWorld = Singleton<VarManager>.Instance.GetVar<string> (Strings.StringTable.Pj ());
			if (_floorWidthRanges.Contains (currentWorld))
				return (BrickManager.WidthRange)_floorWidthRanges [currentWorld];
			return null;
		}
	}

	public List<string> worldNames {
		get { return _worldNames; }
	}

	void Start() {
		DontDestroyOnLoad (transform.gameObject);

		_floorWidthRanges = new Hashtable ();
		_floorWidthRanges.Add (Strings.StringTable.fp (), new BrickManager.WidthRange (-3f, 3f));
		_floorWidthRanges.Add (Strings.StringTable.fq (), new BrickManager.WidthRange (-2.5f, 2.5f));
		_floorWidthRanges.Add (Strings.StringTable.fr (), new BrickManager.WidthRange (-2.77f, 2.23f));
		_floorWidthRanges.Add (Strings.StringTable.fs (), new BrickManager.WidthRange (-3.5f, 3.5f));
		_floorWidthRanges.Add (Strings.StringTable.ft (), new BrickManager.WidthRange (-4f, 4f));
		_floorWidthRanges.Add (Strings.StringTable.IK (), new BrickManager.WidthRange (-3.1f, 3.1f));

		// WorldNavigation.cs:102,110 send these on the arrows' clicks, checking hasPreviousWorld/hasNextWorld first
		Singleton<EventManager>.Instance.AddEventListener (App.Definitions.GameEvent.PREV_WORLD, _HandlePrevWorld);
		Singleton<EventManager>.Instance.AddEventListener (App.Definitions.GameEvent.NEXT_WORLD, _HandleNextWorld);
	}

	public void Init() {

	}
            
	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (App.Definitions.GameEvent.PREV_WORLD, _HandlePrevWorld);
			Singleton<EventManager>.Instance.RemoveEventListener (App.Definitions.GameEvent.NEXT_WORLD, _HandleNextWorld);
		}
	}

	void _HandlePrevWorld(EventData e) {
		SelectPrevWorld ();
	}

	void _HandleNextWorld(EventData e) {
		SelectNextWorld ();
	}
		
    #region World Registration

	public void RegisterWorld(App.Levels.World world) {
		// The list keeps registration order and the dictionary gives lookup by id; a duplicate id
		// is appended to the list before Dictionary.Add throws.
		_worldNames.Add (world.id);
		_worldsByName.Add (world.id, world);
	}

	public void RegisterMenuGroup(string groupName, Conditions.MenuGroup menu) {
		_groupMenuNames.Add (groupName, menu);
	}

	public Conditions.MenuGroup GetMenuGroup(string groupName) {
		// Returns null for unknown names, while RegisterMenuGroup throws on a duplicate name.
		if (!_groupMenuNames.ContainsKey (groupName))
			return null;
		return _groupMenuNames [groupName];
	}

    #endregion World Registration

    #region Mutators
    
	public void SelectNextWorld() {
		string currentWorld = Singleton<VarManager>.Instance.GetVar<string> (Strings.StringTable.Pj ());
		// An unknown current id gives IndexOf -1, so next selects world 0 and previous asks for
		// -2, which SelectWorld ignores.
		int newIndex = _worldNames.IndexOf (currentWorld) + 1;
		SelectWorld (newIndex);
	}

	public void SelectPrevWorld() {
		string currentWorld = Singleton<VarManager>.Instance.GetVar<string> (Strings.StringTable.Pj ());
		int newIndex = _worldNames.IndexOf (currentWorld) - 1;
		SelectWorld (newIndex);
	}

	public void SelectFirstWorld() {
		// SelectWorld(0) then overwrites this with the first registered id; with no worlds
		// registered, only this fp() id stays.
		Singleton<VarManager>.Instance.SetVar (Strings.StringTable.Pj (), Strings.StringTable.fp ());
		SelectWorld (0);
	}

	public void SelectWorldByName(string worldName) {
		SelectWorld (_worldNames.IndexOf (worldName));
	}

	public void SelectWorldByIndex(int worldIndex) {
		SelectWorld (worldIndex);
	}

	void SelectWorld(int index) {
		// Out-of-range indices, including -1 from a missed IndexOf, leave both variables
		// unchanged.
		if (index < 0 || index >= _worldNames.Count)
			return;

		string newID = _worldNames [index];

		Singleton<VarManager>.Instance.SetVar (Strings.StringTable.Pj (), newID);

		App.Levels.World curWorld = _worldsByName [newID];

		Singleton<VarManager>.Instance.SetVar (Strings.StringTable.Pi (), curWorld.houseName);
	}

    #endregion Mutators

	public App.Levels.World currentWorld {
		get { 
			string currentWorld = Singleton<VarManager>.Instance.GetVar<string> (Strings.StringTable.Pj ());
			if (_worldsByName.ContainsKey (currentWorld))
				return _worldsByName [currentWorld];
			return null;
		}
	}

	public App.Levels.World GetWorldByName(string worldName) {
		// Throws KeyNotFoundException for an unknown name, unlike currentWorld, which returns
		// null.
		return _worldsByName [worldName];
	}

	int FindNewlyUnlockedWorldIndex() {
		// Scans forwards and returns the lowest index that is unlocked but not yet marked
		// unlockShown, or -1.
		for (int i = 0; i < _worldNames.Count; i++) {
			App.Levels.World curWorld = _worldsByName [_worldNames [i]];
			if (curWorld.unlocked && !curWorld.unlockShown)
				return i;
		}
		return -1;
	}

}

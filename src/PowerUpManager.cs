/*
 * Runs the power-up lifecycle, from spawning floating pickups through a held inventory of
 * on-screen buttons to activation that spends mana. Pickups spawn either when the brick count
 * reaches a moving limit or when a checkpoint is reached, depending on the settings mode.
 * Candidates are drawn by weight from a pool that is refilled when it runs out, skipping power-ups
 * that are floating, active or held. A picked-up power-up either executes at once or is queued
 * with a button, and releasing a button activates it. Power-ups must be registered and Init called
 * before START_GAME triggers Reset and the spawn bookkeeping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;
using App.Levels;
using Game.Progression;
using G;

public class PowerUpManager : Singleton<PowerUpManager> {
	/// <summary>
	/// The debug flag makes the first spawn happen on brick 1 and later gaps small (rate 4);
	/// otherwise the first spawn is on brick 15 and the rate is 40.
	/// </summary>
	private const int SPAWN_RATE_CHECKPOINT_GRACE = 1;
	private const int SPAWN_RATE_HIGH = 4;
	private const int SPAWN_RATE_MID = 15;
	private const int SPAWN_RATE_MAX = 40;

	/// <summary>
	/// Caps the rate-based part of the gap between two brick-count spawns.
	/// </summary>
	private const int SPAWN_RANGE_PADDING_MAX = 20;
	private const float BUTTON_WIDTH = 130.0f;
	private const float BUTTON_XPOS = 0.0f;
	/// <summary>
	/// Buttons stack downward from y -210 in steps of -116, so slot 2 sits at -442.
	/// </summary>
	private const float BUTTON_YPOS = -210.0f;
	private const float BUTTON_PADDING = -116.0f;
	GameObject powerupContainer;
	GameObject powerUpTargetContainer;

	int baseSpawnLimit;
	/// <summary>
	/// Brick count at which the next spawn happens; -1 means none is scheduled. Init overwrites the
	/// initial 15.
	/// </summary>
	int currentSpawnLimit = 15;
	int currentSpawnRate;
	int _brickCount;
	/// <summary>
	/// Compared as ints with SettingsManager.spawnPowerUpConditionType, so 0 selects brick-count
	/// spawning and 1 selects checkpoint spawning.
	/// </summary>
	private enum SpawnTriggerType {
		SpawnPowerUpByBrickCount,
		SpawnPowerUpByLevelNumber
	}

	List<PowerUpBase> _powerUps = new List<PowerUpBase>();

	/// <summary>
	/// Keyed by id; registering the same id again replaces the dictionary entry while the list
	/// keeps both.
	/// </summary>
	Dictionary<string, PowerUpBase> _puDict = new Dictionary<string, PowerUpBase>();
	
	/// <summary>
	/// Registered power-ups whose id variable is not negative and whose isAvailable is true.
	/// </summary>
	List<PowerUpBase> availablePowerUps = new List<PowerUpBase>();
	
	List<PowerUpBase> _floatingPowerUps = new List<PowerUpBase>();
	/// <summary>
	/// Draw pool, null until Prepare builds it; each draw removes its pick, so every entry comes up
	/// once before a refill.
	/// </summary>
	List<PowerUpBase> availableToSpawnPowerUps;
	/// <summary>
	/// Held power-ups oldest first, in step with _buttons so that eviction can drop index 0 of
	/// both.
	/// </summary>
	List<PowerUpBase> queued = new List<PowerUpBase>();
	List<PowerUpBase> active = new List<PowerUpBase>();
	
	List<GameObject> _buttons = new List<GameObject>();

	// Special
	bool inProgressing;
	/// <summary>
	/// Together with inProgressing and inManaHint, refuses button releases while set.
	/// </summary>
	bool blocked;
	bool inManaHint;
	/// <summary>
	/// A power-up whose Execute returned false, retried every frame by Update.
	/// </summary>
	PowerUpBase toActivate;


	void Start()
	{
		// Keeps the manager and its subscriptions alive across scene loads.
		DontDestroyOnLoad(gameObject);
	}

	public List<PowerUpBase> powerUps {
		get { return _powerUps; }
	}

	public bool powerUpActive {
		get { return active.Count > 0; }
	}
	
	public bool powerUpButtonsAvailable {
		get { return _buttons.Count > 0; }
	}

	// MARK: Protocol

	public void Init()
	{
		if(SettingsManager.Instance.debugHighPowerupFreq) {
			baseSpawnLimit = SPAWN_RATE_CHECKPOINT_GRACE;
			currentSpawnRate = SPAWN_RATE_HIGH;
		}
		else {
			baseSpawnLimit = SPAWN_RATE_MID;
			currentSpawnRate = SPAWN_RATE_MAX;
		}
		
		currentSpawnLimit = baseSpawnLimit;
		
		EventManager.Instance.AddEventListener(GameEvent.BRICK_PLACED, HandlePlacedBrick);
		EventManager.Instance.AddEventListener(GameEvent.CHECKPOINT_REACHED, HandleCheckpointReached);
		
		EventManager.Instance.AddEventListener(GameEvent.START_GAME, HandleNewGame);
		
		EventManager.Instance.AddEventListener(CastEventType.CAST_EFFECT_STARTED, HandleEffectCastStarted);
		EventManager.Instance.AddEventListener(CastEventType.CAST_EFFECT_COMPLETE, HandleEffectCastComplete);
		EventManager.Instance.AddEventListener(GameEvent.ENEMY_CAST_SEQUENCE_START, HandleEnemyCastStarted);
		EventManager.Instance.AddEventListener(GameEvent.ENEMY_CAST_SEQUENCE_DONE, HandleEnemyCastComplete);
		
		EventManager.Instance.AddEventListener(IntroductionEventType.INTRODUCTION_START, HandleIntroductionStart);
		EventManager.Instance.AddEventListener(IntroductionEventType.INTRODUCTION_STOP, HandleIntroductionStop);

		// Both containers must exist when Init runs, because spawned pickups and buttons are
		// parented to them.
		powerupContainer = GameObject.Find(Entities.POWERUPS_CONTAINER);
		powerUpTargetContainer = GameObject.Find(Entities.POWERUPS_BUTTONS_CONTAINER);
	}

	void OnDestroy()
	{
		// Unsubscribing is skipped when the EventManager no longer exists.
		if(EventManager.exists) {
			EventManager.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, HandlePlacedBrick);
			EventManager.Instance.RemoveEventListener(GameEvent.CHECKPOINT_REACHED, HandleCheckpointReached);
			
			EventManager.Instance.RemoveEventListener(GameEvent.START_GAME, HandleNewGame);
			
			EventManager.Instance.RemoveEventListener(CastEventType.CAST_EFFECT_STARTED, HandleEffectCastStarted);
			EventManager.Instance.RemoveEventListener(CastEventType.CAST_EFFECT_COMPLETE, HandleEffectCastComplete);
			EventManager.Instance.RemoveEventListener(GameEvent.ENEMY_CAST_SEQUENCE_START, HandleEnemyCastStarted);
			EventManager.Instance.RemoveEventListener(GameEvent.ENEMY_CAST_SEQUENCE_DONE, HandleEnemyCastComplete);
			
			EventManager.Instance.RemoveEventListener(IntroductionEventType.INTRODUCTION_START, HandleIntroductionStart);
			EventManager.Instance.RemoveEventListener(IntroductionEventType.INTRODUCTION_STOP, HandleIntroductionStop);
		}
		
		for (int i = 0; i < _powerUps.Count; i++) {
			_powerUps[i].OnDestroy();
		}
	}
	
	/// <summary>
	/// SpawnPowerUpByType indexes by registration order, so the order of these calls matters.
	/// </summary>
	public void RegisterPowerUp(PowerUpBase powerUp) {
		_powerUps.Add(powerUp);
		_puDict[powerUp.id] = powerUp;
	}

	public void Reset()
	{
		inProgressing = false;
		blocked = false;
		inManaHint = false;
		toActivate = null;
		
		for (int i = 0; i < _powerUps.Count; i++) {
			_powerUps[i].AvailabilityChanged -= HandlePowerUpAvailabilityChange;
		}

		if(active != null) {
			foreach(PowerUpBase p in active) {
				CleanupPowerUp(p);
			}
		}
		
		if(_buttons != null) {
			// Iterates a copy because _buttons is changed inside the loop.
			List<GameObject> clean = new List<GameObject>(_buttons);
			
			foreach(GameObject g in clean) {
				_buttons.Remove(g);

				UIDelegateButton b = g.GetComponent<UIDelegateButton>();
				b.Release -= HandlePowerupRelease;
				Destroy(g);
			}
		}
		
		if(active != null) {
			foreach(PowerUpBase p in active) {
				p.Completed -= HandlePowerUpCompleted;
			}
		}
		
		// Fresh lists drop every floating, queued and active reference, so all of them become
		// drawable again.
		_floatingPowerUps = new List<PowerUpBase>();
		queued = new List<PowerUpBase>();
		active = new List<PowerUpBase>();

		RecalcAvailablePowerUps();

		_brickCount = 0;
		// With nothing available, brick spawning is off until RecalcAvailablePowerUps finds
		// power-ups and schedules a limit.
		if(availablePowerUps.Count > 0) {
			currentSpawnLimit = baseSpawnLimit;
		}
		else {
			currentSpawnLimit = -1;
		}
		
		// Forces Prepare to rebuild the draw pool on the next pick.
		availableToSpawnPowerUps = null;
		
		// Move pickup target
		GameObject svc = GameObject.Find(Entities.SLINGSHOT_POWERUP_ENERGY_CONTAINER);
		if (svc != null) {
			svc.transform.localPosition = new Vector3(0.0f, 0.0f, 5.0f);
			iTween.Stop(svc);
		}
		
		GameObject head = GameObject.Find(Entities.HEADSTART);
		iTween.Stop(head);
		
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.STOP_HEAD_START, null));
		VarManager.Instance.SetVar<int>(Vars.HEADSTART_SECONDS_REMAINING, -1);
	}
	
	/// <summary>
	/// The type is an index into registration order, not an id, and an out-of-range value throws.
	/// </summary>
	public void SpawnPowerUpByType(int type) {
		SpawnFloatingPowerup(_powerUps[type]);
	}
	
	public GameObject SpawnFloatingPowerup(PowerUpBase powerUp) {
		// Recording the power-up as floating keeps Prepare from drawing it again until it is
		// picked up or leaves the screen.
		_floatingPowerUps.Add(powerUp);

		GameObject powerupPrefab = ResourceManager.Instance.InstantiateByName(Assets.POWER_UP_FLOATING, new Vector3(0.0f, 0.0f, 1.0f), powerupContainer);

		powerupPrefab.GetComponent<FloatingPowerUp>().powerUp = powerUp;
		
		return powerupPrefab;
	}
	
	public PowerUpBase GetPowerUpById(string id) {
		if(_puDict.ContainsKey(id)) {
			return _puDict[id];
		}

		return null;
	}
	
	/// <summary>
	/// Removal makes the power-up drawable again.
	/// </summary>
	public void HandleFloatingPowerOutOfScreen(PowerUpBase powerUp) {
		_floatingPowerUps.Remove(powerUp);
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_DESPAWNED, powerUp.id));
	}
	
	public void HandleFloatingPowerUpPickup(PowerUpBase powerUp, Vector3 pickupPos) {
		_floatingPowerUps.Remove(powerUp);
		ActivatePowerUp(powerUp, pickupPos);
	}
	
	public bool SpawnFloatingPowerUpByUsingEnergy() {
		// Passing true lets held power-ups be drawn again. When mana is zero or less, a new
		// ManaPowerUp is returned, so false only comes from an empty pool.
		PowerUpBase powerUp = GetRandomSpawnablePowerUp(true);
		if(powerUp == null) {
			return false;
		}
		
		_floatingPowerUps.Add(powerUp);
		
		GameObject powerupPrefab = ResourceManager.Instance.InstantiateByName(Assets.POWER_UP_FLOATING_ENERGY, new Vector3(0.0f, 0.0f, 1.0f), powerupContainer);
		
		powerupPrefab.GetComponent<FloatingPowerUp>().powerUp = powerUp;
		powerupPrefab.GetComponent<FloatingPowerUp>().fromEnergyUse = true;
		return true;
	}
	
	void Update() {
		// Retries each frame until Execute succeeds and TryActivate clears the field.
		if(toActivate != null) {
			TryActivate(toActivate);
		}
	}
	
	void CleanupPowerUp(PowerUpBase p)
	{
		p.Disable();
		p.Completed -= HandlePowerUpCompleted;
		p.AvailabilityChanged -= HandlePowerUpAvailabilityChange;
		p.Cleanup();
	}

	// MARK: Private Functions
	void ActivatePowerUp(PowerUpBase powerUp, Vector3 pickupPos)
	{	
		powerUp.pickupPosition = pickupPos;
		// Instant power-ups execute immediately, with Update retrying on failure; others are
		// queued behind a button. Both paths report POWERUP_ACQUIRED.
		if(powerUp.instant){
			powerUp.Enable();
			TryActivate(powerUp);
		}else{
			queued.Add(powerUp);
			powerUp.Enable();
			PreparePowerUp(powerUp);
		}

		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_ACQUIRED, powerUp.id));
	}
	
	void PreparePowerUp(PowerUpBase powerUp)
	{
		// The button prefab is looked up by the power-up id plus the button suffix.
		GameObject pUpButon = ResourceManager.Instance.InstantiateByName(powerUp.id + PowerUpBase._BUTTON);
		
		pUpButon.transform.parent = powerUpTargetContainer.transform;
		pUpButon.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		pUpButon.AddComponent<PowerUpButton>();

		_buttons.Add(pUpButon);
		
		UIDelegateButton delegateButton = pUpButon.GetComponent<UIDelegateButton>();
		delegateButton.SetData(powerUp);
		delegateButton.Release += HandlePowerupRelease;

		// Maintain a fixed pool of buttons
		while(queued.Count > 1 + VarManager.Instance.GetVar<int>(Vars.POWERUP_MAX_INVENTORY)) {
			PowerUpBase p = queued[0];
			queued.RemoveAt(0);
			
			EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_REPLACED, p.id));

			GameObject g = _buttons[0];
			delegateButton = g.GetComponent<UIDelegateButton>();
			delegateButton.Release -= HandlePowerupRelease;
			_buttons.RemoveAt(0);
			
			Destroy(g);
		}
		
		// The new button starts at x 130 in the last slot, and RecalcButtonTransforms then slides
		// it to x 0.
		pUpButon.transform.localPosition = new Vector3(BUTTON_WIDTH, BUTTON_YPOS + Mathf.Max(0, _buttons.Count - 1) * BUTTON_PADDING, 0.0f);
		
		// Lets the pickup trail fly to this button.
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_TRAIL_TARGET_CREATED, pUpButon));
		
		RecalcButtonTransforms();
	}

	/// <summary>
	/// Next limit = limit + min(rate / available count, 20) + 1..4, since the integer Random.Range
	/// excludes its maximum. With rate 40 and 3 available, 40/3 = 13, so a limit of 15 becomes 29
	/// to 32.
	/// </summary>
	void IncreaseSpawnRate()
	{
		if(availablePowerUps.Count > 0) {
			if(currentSpawnLimit == -1) {
				// When no limit was scheduled, the gap counts from the bricks already placed.
				currentSpawnLimit = _brickCount;
			}
			
			currentSpawnLimit = currentSpawnLimit + Mathf.Min((currentSpawnRate / availablePowerUps.Count), SPAWN_RANGE_PADDING_MAX) + Random.Range(1, 5);
		}
		else {
			currentSpawnLimit = -1;
		}
	}

	void HandleCheckpointReached(EventData e)
	{
		// Spawns one pickup per checkpoint, only in checkpoint mode.
		if(SettingsManager.Instance.spawnPowerUpConditionType != (int)SpawnTriggerType.SpawnPowerUpByLevelNumber) {
			// Powerup spawning based on level number is disabled
			return;
		}
		
		if(GameManager.Instance.gameType == GameType.TIME_LIMIT) {
			return;
		}
		
		// A list such as "3;7;" yields an empty entry, which is skipped. Every other entry must
		// parse as an int or int.Parse throws.
		string[] forbiddenLevels = SettingsManager.Instance.forbiddenPowerUpLevel.Split(new char[] { ';'});
		for(int i = 0; i < forbiddenLevels.GetLength(0); ++i) {
			if(forbiddenLevels[i] == null || forbiddenLevels[i].Length == 0) {
				continue;
			}
			
			if(int.Parse(forbiddenLevels[i]) == VarManager.Instance.GetVar<int>(Vars.LEVEL_NUMBER)) {
				return;
			}
		}
		
		PowerUpBase powerUp = GetRandomSpawnablePowerUp();
		if(powerUp != null) {
			SpawnFloatingPowerup(powerUp);
		}
	}
	
	void HandlePlacedBrick(EventData evt)
	{
		if(SettingsManager.Instance.spawnPowerUpConditionType != (int)SpawnTriggerType.SpawnPowerUpByBrickCount) {
			// Powerup spawning based on brick count is disabled
			return;
		}
		
		SpawnBasedOnBricks();
	}

	void SpawnBasedOnBricks()
	{
		// Bricks are counted only while running and when no active tutorial disables power-ups.
		if(StateManager.Instance.state != GameStates.RUNNING) {
			return;
		}
		
		if(TutorialsManager.Instance.hasActiveTutorial && !TutorialsManager.Instance.currentTutorial.powerupsEnabled) {
			return;
		}
		
		_brickCount++;
		
		// The test is for equality, so a limit of -1 never fires. After a spawn, the next limit is
		// set relative to the current one.
		if(_brickCount == currentSpawnLimit && availablePowerUps.Count > 0) {
			PowerUpBase powerUp = GetRandomSpawnablePowerUp();
			if(powerUp != null) {
				SpawnFloatingPowerup(powerUp);
			}
			
			IncreaseSpawnRate();
		}
	}
	
	// MARK: Event Handlers
	
	void HandleEnemyCastStarted(EventData evt) 
	{
		// These six handlers only toggle the flags that HandlePowerupRelease checks.
		blocked = true;
	}
	
	void HandleEnemyCastComplete(EventData evt) 
	{
		blocked = false;
	}

	void HandleEffectCastStarted(EventData evt) 
	{
		inProgressing = true;
	}
	
	void HandleEffectCastComplete(EventData evt) 
	{
		inProgressing = false;
	}
	
	void HandleIntroductionStart(EventData evt)
	{
		inManaHint = true;
	}

	void HandleIntroductionStop(EventData evt)
	{
		inManaHint = false;
	}

	void HandleNewGame(EventData evt) 
	{
		// Reset removes the availability handlers first, so subscribing again here does not
		// duplicate them.
		Reset();
		
		for (int i = 0; i < _powerUps.Count; i++) {
			_powerUps[i].AvailabilityChanged += HandlePowerUpAvailabilityChange;
		}
		
		// God mode hands out one random power-up at the origin when each game starts.
		if(VarManager.Instance.GetVar<bool>(Vars.GOD_MODE) && !TutorialsManager.Instance.hasActiveTutorial) {
			PowerUpBase powerUp = GetRandomSpawnablePowerUp();
			if(powerUp != null) {
				ActivatePowerUp(powerUp, new Vector3(0.0f, 0.0f, 0.0f));
			}	
		}
	}
	
	// MARK: Private Functions

	void HandleHeadstartTimerCompleted()
	{
		// Resumes brick spawning and ends the head start with the NATURAL cause.
		BrickManager.Instance.ResumeSpawn();
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.STOP_HEAD_START, CastStartEvent.NATURAL));
	}

	void HandlePowerupRelease(UIDelegateButton button, object powerUpData)
	{
		// Only one power-up may run at a time, and only while running or in the intro.
		if(StateManager.Instance.state != GameStates.RUNNING && StateManager.Instance.state != GameStates.INTRO_RUNNING) {
			return;
		}
		
		if(active.Count > 0 || inProgressing || blocked || inManaHint) {
			return;
		}
		
		// With no mana, the button stays and USE_DEPLETED_MANA is reported.
		if(VarManager.Instance.GetVar<int>(Vars.MANA) <= 0) {
			EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.USE_DEPLETED_MANA, null));
			return;
		}
		
		button.Release -= HandlePowerupRelease;
		
		PowerUpBase powerUp = (PowerUpBase)powerUpData;

		// The power-up stays in active, blocking further releases, until it raises Completed.
		powerUp.Completed += HandlePowerUpCompleted;
		active.Add(powerUp);
		// The button is removed from _buttons before the reflow, so the remaining buttons close
		// the gap.
		_buttons.Remove(button.gameObject);
		TryActivate(powerUp);
		
		VarManager.Instance.AddToVar<int>(Vars.MANA, -1);
		VarManager.Instance.AddToVar<int>(Vars.MANA_USED_IN_GAME, 1);
		
		RecalcButtonTransforms();
		queued.Remove(powerUp); // in case the player managed to use it still
		Destroy(button.gameObject);
	}

	void HandlePowerUpAvailabilityChange(PowerUpBase powerUp)
	{
		RecalcAvailablePowerUps();
	}

	void TryActivate(PowerUpBase powerUp)
	{
		// Only one pending activation is kept, and a newer failing power-up replaces it.
		if(powerUp.Execute()) {
			powerUp.Disable();
			toActivate = null;
		}
		else {
			toActivate = powerUp;
		}
	}

	void HandlePowerUpCompleted(PowerUpBase powerUp)
	{
        powerUp.Completed -= HandlePowerUpCompleted;
		active.Remove(powerUp);
	}

	void RecalcButtonTransforms()
	{
		// The button's position in _buttons sets its slot, and it tweens there linearly over 0.2
		// s.
		int i = 0;
		foreach(GameObject g in _buttons) {
			Vector3 v = g.transform.localPosition;
			v.z = 0.0f;
			
			g.transform.localPosition = v;
            Hashtable args = new Hashtable();
			args.Add("time", 0.2f);
			args.Add("islocal", true);
			args.Add("x", 0.0f);
			args.Add("y", BUTTON_YPOS + i * BUTTON_PADDING);
			args.Add("easetype", iTween.EaseType.linear);
			
            iTween.MoveTo(g, args);

			i++;
		}
	}
	
	PowerUpBase GetRandomSpawnablePowerUp(bool energy = false)
	{
		// With no mana, the pool is bypassed and a new ManaPowerUp is always offered.
		if(VarManager.Instance.GetVar<int>(Vars.MANA) <= 0) {
			return new ManaPowerUp();
		}
		
		Prepare(energy);
		
		// Each index is repeated by its weight. With weights 1 and 3 the pool is [0,1,1,1], so the
		// second power-up wins 3 times in 4, and a weight of 0 is never drawn.
		List<int> weightedPool = new List<int>();
		for(int i = 0; i < availableToSpawnPowerUps.Count; i++) {
			PowerUpBase powerUp = availableToSpawnPowerUps[i];
			for(int n = 0; n < powerUp.spawnProbabilityWeight; n++) {
				weightedPool.Add(i);
			}
		}
		
		PowerUpBase powerUpToUse = null;
		
		if(availableToSpawnPowerUps.Count > 0 && weightedPool.Count > 0) {
			int index = weightedPool[Random.Range(0, weightedPool.Count)];
			powerUpToUse = availableToSpawnPowerUps[index];
		}
        
		if (powerUpToUse != null)
		{
			// Removing the pick means repeats only happen after Prepare refills the pool.
			availableToSpawnPowerUps.Remove(powerUpToUse);
		}
        
		return powerUpToUse;
	}
	
	void Prepare(bool all = false)
	{
		bool resetPool = false;
		// The pool is refilled from the recalculated available list only when it is null or empty.
		if(availableToSpawnPowerUps == null || availableToSpawnPowerUps.Count == 0) {
			RecalcAvailablePowerUps();
			
			availableToSpawnPowerUps = new List<PowerUpBase>(availablePowerUps);
			resetPool = true;
		}

		// The forced id is consumed on every call. If it names a registered power-up, the pool
		// becomes only that power-up and filtering is skipped.
		string id = VarManager.Instance.GetVar<string>(Vars.FORCED_POWERUP_SPAWN);
		VarManager.Instance.SetVar<string>(Vars.FORCED_POWERUP_SPAWN, string.Empty);
		
		PowerUpBase pu = PowerUpManager.Instance.GetPowerUpById(id);
		if(pu != null) {
			availableToSpawnPowerUps = new List<PowerUpBase>();
			availableToSpawnPowerUps.Add(pu);
			return;
		}
		
		// Exclude floating, active or pooled
		List<PowerUpBase> filtered = new List<PowerUpBase>();
		foreach(PowerUpBase p in availableToSpawnPowerUps) {
			if(_floatingPowerUps.Contains(p) || active.Contains(p)) {
				continue;
			}
			
			if(!all && queued.Contains(p)) {
				continue;
			}
			
			filtered.Add(p);			
		}
		
		availableToSpawnPowerUps = filtered;
		
		// An empty result right after a refill means nothing is spawnable, so the method stops.
		if(resetPool && availableToSpawnPowerUps.Count == 0) {
			return;	// Would cause a loop if we did this again
		}

		if(availableToSpawnPowerUps.Count == 0) {
			// A leftover pool that filters to empty triggers one refill. The inner call refills
			// and therefore stops at the check above, and it always excludes held power-ups.
			Prepare(false);
		}
	}
	
	string PrintList(ArrayList list)
	{
		string outString = string.Empty;
		// Joins the items' ToString values, each followed by a space.
		foreach(object o in list) {
			outString += o.ToString() + " ";
		}
		
		return outString;
	}

	void RecalcAvailablePowerUps()
	{
		availablePowerUps = new List<PowerUpBase>();
		
		for(int i = 0; i < _powerUps.Count; i++) {
			// A negative variable named by a power-up's id excludes it.
			if(VarManager.Instance.GetVar<int>(_powerUps[i].id) < 0 || !_powerUps[i].isAvailable) {
				continue;
			}
			
			availablePowerUps.Add(_powerUps[i]);
		}

		// Schedules a limit when one was not set, which turns brick spawning back on once
		// power-ups become available.
		if(currentSpawnLimit == -1) {
			IncreaseSpawnRate();
		}
	}
}

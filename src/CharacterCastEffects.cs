/*
 * Plays the casting visuals for three triggers: a power-up use, an undo on a brick and the
 * reward-stage lightning. Each handler first moves _directionObject to an offset that depends on
 * the positioner's flipped flag, then after a delay draws lightning from _directionObject toward a
 * target. Delays use Invoke, which finds the target method on this component by its string name at
 * run time, so renaming a private method here can break a call without a compile error. Completion
 * is sent as CAST_EFFECT_COMPLETE, either on a timer or, for power-ups, once _WaitEnd sees every
 * done flag set.
 */
using System.Collections;
using UnityEngine;
using App.Definitions;
using Strings;

public class CharacterCastEffects : MonoBehaviour {
	/// <summary>
	/// Power-up strike objects, added in pairs (a main line, then its thinner "off" line) by the
	/// parameterless _CreateLightning. Update relies on that pairing to aim both lines of a pair at
	/// one point, and _DestroyLightning empties the list.
	/// </summary>
	private ArrayList _lightningStrikes;
	
	// Level of lightning strike effect
	private int _level;
	
	// Gameobjects for handling several ways of aiming at enemy
	private GameObject _directionObject;
	private GameObject _effectObject;
	
	// Maximal height from where lightning strikes are initiated
	private static float _MAX_STRIKE_HEIGHT = 20f;
	
	// Maximal width from where lightning strikes are initiated
	private static float _MAX_STRIKE_WIDTH = 15f;
	
	// Control necessary for talking when work is done.
	private bool _done = true;
	/// <summary>
	/// _done, _skyDone and _cloudsDone all start true. A power-up cast clears only the ones it
	/// needs: _skyDone at level 3 or above, and _cloudsDone only when the reward-running var is
	/// also true.
	/// </summary>
	private bool _skyDone = true;
	private bool _cloudsDone = true;
	/// <summary>
	/// Set by _UndoCast and read after the delay; if the brick's GameObject is destroyed in
	/// between, Unity's null comparison makes _CreateUndoLightning skip the strike.
	/// </summary>
	private GameObject _undoBrick;
	
	private GameObject _staffTip;
	private Camera _gameCamera;
	
	private FloatingCharacterPositioner _positioner;
	
	// Use this for initialization
	private void Start () {		
		_lightningStrikes = new ArrayList();
		
		_positioner = gameObject.GetComponent<FloatingCharacterPositioner>();
		_directionObject = ChildFinder.FindChildByName( this.gameObject, StringTable.CastDirectionName() );
		_gameCamera = SceneManager.Instance.GetComponent<Camera>("GameCamera");
		// Must come after _directionObject is found, because it searches under that object.
		_effectObject = ChildFinder.FindChildByName( _directionObject, StringTable.CastEffectName() );
		_staffTip = SceneManager.Instance.GetObject("StaffTip");
		
		EventManager.Instance.AddEventListener( GameEvent.POWERUP_USED, _CastPowerUp );
		EventManager.Instance.AddEventListener( CastEventType.DARK_SKY_DONE, _DarkSkyDone );
		EventManager.Instance.AddEventListener( CastEventType.DARK_CLOUDS_DONE, _DarkCloudsDone );
		EventManager.Instance.AddEventListener( GameEvent.UNDO_USED, _UndoCast );
		EventManager.Instance.AddEventListener( GameEvent.REWARD_STAGE_START_LIGHTNING, _RewardCast );
	}
	void OnDestroy() {
		if( EventManager.exists ) {
			EventManager.Instance.RemoveEventListener( GameEvent.POWERUP_USED, _CastPowerUp  );
			EventManager.Instance.RemoveEventListener( CastEventType.DARK_SKY_DONE, _DarkSkyDone );
			EventManager.Instance.RemoveEventListener( CastEventType.DARK_CLOUDS_DONE, _DarkCloudsDone );
			EventManager.Instance.RemoveEventListener( GameEvent.UNDO_USED, _UndoCast  );	
			EventManager.Instance.RemoveEventListener( GameEvent.REWARD_STAGE_START_LIGHTNING, _RewardCast  );
		}
		_DestroyLightning();
	}
	
	private void _CastPowerUp( EventData pData ) {
		_directionObject.transform.localPosition = new Vector3(_positioner.flipped ? -0.25f : 0.6f, 0.65f, 0f);
		string pType = (string)pData.data;
		
		// Kept for the delayed strike: level 1 or more adds a fire effect, 2 adds one strike, and
		// 3 or more adds three strikes plus the dark sky and clouds events.
		_level = Singleton<PowerUpManager>.Instance.GetPowerUpById(pType).level;
		
		EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.CAST_EFFECT_STARTED, _level ) );
		EventManager.Instance.DispatchEvent( new CastStartEvent( CastStartEvent.POWER_UP_CAST_STARTED, _level ) );
		
		_CreateContactCast();
		Invoke( StringTable.CreateLightningMethod(), 0.3f );
	}
	
	private void _UndoCast( EventData pData ) {
		_directionObject.transform.localPosition = new Vector3(_positioner.flipped ? -0.7f : 1.4f, 0.1f, 0f);
		EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.CAST_EFFECT_STARTED ) );
		EventManager.Instance.DispatchEvent( new CastStartEvent( CastStartEvent.UNDO_CAST_STARTED ) );
		
		_undoBrick = ((Brick)pData.data).gameObject;
		
		_CreateContactCast();
		Invoke( StringTable.CreateUndoLightningMethod(), 0.3f );	
	}
	
	private void _CreateContactCast() {
		GameObject pGO = ResourceManager.Instance.InstantiateByName( StringTable.ContactCastPrefab(), _directionObject.transform.position, null );
		tk2dSpriteAnimator pAnimator = pGO.GetComponent<tk2dSpriteAnimator>();
		pAnimator.AnimationCompleted = _DestroyContactCast;
		pAnimator.Play();
	}
	
	private void _DestroyContactCast( tk2dSpriteAnimator pAnimator, tk2dSpriteAnimationClip pClip ) {
		pAnimator.AnimationCompleted = null;
		Destroy( pAnimator.gameObject );
	}
	
	void _CreateUndoLightning() {
		if(_undoBrick != null) {
			// A 0.15 s strike from the origin to the brick, then fire at the brick at half scale
			// (passed _directionObject rather than null as its third argument), the reward prefab,
			// a coin effect, and SettingsManager.undoCoin added to the undo reward var.
			_CreateLightning( _undoBrick, _undoBrick.transform.position, 0.15f );
			GameObject pGO = ResourceManager.Instance.InstantiateByName( StringTable.FireEffectPrefab(), _undoBrick.transform.position, _directionObject );
			pGO.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
			ResourceManager.Instance.InstantiateByName( StringTable.UndoRewardPrefab(), _undoBrick.transform.position, null );
			BrickManager.Instance.AddCoinsEffect( SettingsManager.Instance.undoCoin, _undoBrick.transform.position );
			VarManager.Instance.AddToVar<int>( StringTable.UndoRewardVar(), SettingsManager.Instance.undoCoin );
		}
		Invoke( StringTable.CastEffectCompleteMethod(), 0.2f );
	}
	
	private void _RewardCast( EventData pData ) {
		// Calculate time of lightning
		float pTime = 0.6f;
		
		// The reward cast has no contact-cast animation and no CastStartEvent. It only moves the
		// origin further out (-1.0 when flipped, 1.4 otherwise) and announces CAST_EFFECT_STARTED.
		_directionObject.transform.localPosition = new Vector3(_positioner.flipped ? -1.0f : 1.4f, 0.1f, 0f);
		EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.CAST_EFFECT_STARTED ) );
		
		InGameEvent pEnemy = EnemyManager.Instance.currentEnemy;
		if(pEnemy != null && !pEnemy.readyToEnd) {
			_CreateLightning(pEnemy.gameObject, pEnemy.enemyPosition, pTime);
		}
		
		Camera pShield = SceneManager.Instance.GetComponent<Camera>(StringTable.UiCameraName());
		
		// The staff tip is mapped from UI-camera world space to screen pixels and then to
		// game-camera world space, so the strike ends where the tip appears on screen. The screen
		// z is reused as the depth.
		Vector3 pCalc = pShield.WorldToScreenPoint(_staffTip.transform.position);
		pCalc = _gameCamera.ScreenToWorldPoint(pCalc);
		_CreateLightning(_staffTip, pCalc, pTime);
		
		// Completion here is a fixed 0.6 s timer; it does not wait on _WaitEnd's flags.
		Invoke( StringTable.CastEffectCompleteMethod(), pTime );
	}
	
	private void _CastEffectComplete() {
		EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.CAST_EFFECT_COMPLETE ) );
	}
	
	/// <summary>
	/// A null target object cancels the strike; otherwise only pTarget sets the end point. The pair
	/// made here is not stored in _lightningStrikes, so Update does not re-aim it and
	/// _DestroyLightning does not remove it; pStrikeTime goes to each line's displayTime instead.
	/// </summary>
	private void _CreateLightning(GameObject pLightningTarget, Vector3 pTarget, float pStrikeTime = 0.5f) {
		if(pLightningTarget != null) {
			// Create main Lightning line
			GameObject lightningStrikeBehaviourObject = ResourceManager.Instance.InstantiateByName(StringTable.LightningPrefab(), new Vector3(0f, 0f, 6f), null);
			Lightning lightningStrikeBehaviour = lightningStrikeBehaviourObject.GetComponent<Lightning>();
			lightningStrikeBehaviour.segments = 10;
			lightningStrikeBehaviour.startWidth = 0.4f;
			lightningStrikeBehaviour.endWidth = 0.4f;
			lightningStrikeBehaviour.range = 0.6f;
			lightningStrikeBehaviour.isMain = true;
			lightningStrikeBehaviour.displayTime = pStrikeTime;
			
			// Create also "Off" line for some fade effect
			GameObject lightningOffStrikeBehaviourObject = ResourceManager.Instance.InstantiateByName(StringTable.LightningPrefab(), new Vector3(0f, 0f, 6f), null);
			Lightning lightningOffStrikeBehaviour = lightningOffStrikeBehaviourObject.GetComponent<Lightning>();
			lightningOffStrikeBehaviour.segments = 10;
			lightningOffStrikeBehaviour.startWidth = 0.2f;
			lightningOffStrikeBehaviour.endWidth = 0.2f;
			lightningOffStrikeBehaviour.range = 0.7f;
			lightningOffStrikeBehaviour.isMain = false;
			lightningOffStrikeBehaviour.displayTime = pStrikeTime;
			
			// Set lightning strike behaviours start and possition
			lightningStrikeBehaviour.start = _directionObject.transform.position;
			lightningStrikeBehaviour.end = pTarget;
			
			// Set lightning strike behaviours start and possition
			lightningOffStrikeBehaviour.start = _directionObject.transform.position;
			lightningOffStrikeBehaviour.end = pTarget;
		}
	}
	
	/// <summary>
	/// Re-aims every tracked strike each frame so the strikes follow _directionObject. pIndex
	/// counts every entry, destroyed ones included, and pIndex/2 (integer division) is the pair
	/// number, so a main line and its off line share a target. With 6 entries the step is 15/(3-1)
	/// = 7.5, giving x offsets -7.5, 0 and 7.5, the same as at creation. With 2 entries the shift
	/// is skipped and the strike goes straight up 20 units.
	/// </summary>
	private void Update() {
		int pIndex = 0;
		
		foreach(GameObject pLightningStrike in _lightningStrikes) {
			if(pLightningStrike != null) {
				Lightning pStrike = pLightningStrike.GetComponent<Lightning>();
				
				Vector3 pTempTarget = _directionObject.transform.position;
				pTempTarget.y += _MAX_STRIKE_HEIGHT;
				
				if(_lightningStrikes.Count > 2) {
					// Calculate the horizontal position shift for multiple lightning strikes
					pTempTarget.x += -((_MAX_STRIKE_WIDTH/2f)) + pIndex/2 * (_MAX_STRIKE_WIDTH/((_lightningStrikes.Count/2)-1));
				}
				
				pStrike.start = _directionObject.transform.position;
				pStrike.end = pTempTarget;
			}
			pIndex++;
		}
	}
	
	/// <summary>
	/// Delayed half of a power-up cast, driven by _level. It shows _effectObject, adds fire at
	/// level 1 or more, and builds pCount strikes going 20 units up from the origin. At level 3 or
	/// more it clears the sky flag, and the clouds flag if a reward is running, before it sends
	/// those events. _done is then cleared and the end-of-effect call is scheduled 0.5 s later.
	/// </summary>
	private void _CreateLightning() {
		int pCount = 0;
		
		_effectObject.SetActive(true);
		
		if(_level >= 1) {
			ResourceManager.Instance.InstantiateByName( StringTable.FireEffectPrefab(), _directionObject.transform.position, _directionObject );
		}
		
		if(_level >= 2) {
			pCount = 1;
		}
		
		if(_level >= 3) {
			// Only start once this "subevent". Some power up level shortening might reach this event with no sub events present.
			if(VarManager.Instance.GetVar<bool>( StringTable.RewardRunningVar() ) ) {
				_cloudsDone = false;
				EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.DARK_CLOUDS ) );
			}
			
			_skyDone = false;
			EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.DARK_SKY ) );
			
			pCount = 3;
		}
		
		// Create final lightnig strike
		if(pCount > 0) {
			// Targets spread across _MAX_STRIKE_WIDTH. With pCount 3, i*(15/2) gives x offsets
			// -7.5, 0 and 7.5; a single strike gets no shift.
			for (int i = 0; i < pCount; i++) {
				// Create main Lightning line
				GameObject lightningStrikeBehaviourObject = ResourceManager.Instance.InstantiateByName(StringTable.LightningPrefab(), new Vector3(0f, 0f, 6f), null);
				Lightning lightningStrikeBehaviour = lightningStrikeBehaviourObject.GetComponent<Lightning>();
				lightningStrikeBehaviour.segments = 25;
				lightningStrikeBehaviour.startWidth = 0.2f;
				lightningStrikeBehaviour.endWidth = 0.8f;
				lightningStrikeBehaviour.range = 0.6f;
				lightningStrikeBehaviour.isMain = true;
				
				// Create also "Off" line for some fade effect
				GameObject lightningOffStrikeBehaviourObject = ResourceManager.Instance.InstantiateByName(StringTable.LightningPrefab(), new Vector3(0f, 0f, 6f), null);
				Lightning lightningOffStrikeBehaviour = lightningOffStrikeBehaviourObject.GetComponent<Lightning>();
				lightningOffStrikeBehaviour.segments = 25;
				lightningOffStrikeBehaviour.startWidth = 0.1f;
				lightningOffStrikeBehaviour.endWidth = 0.2f;
				lightningOffStrikeBehaviour.range = 0.7f;
				lightningOffStrikeBehaviour.isMain = false;
				
				// Set lightning strike behaviours start and possition
				lightningStrikeBehaviour.start = _directionObject.transform.position;
				lightningOffStrikeBehaviour.start = _directionObject.transform.position;
				
				Vector3 pTempTarget = _directionObject.transform.position;
				pTempTarget.y += _MAX_STRIKE_HEIGHT;
				
				if(pCount > 1) {
					// Calculate the horizontal position shift for multiple lightning strikes
					pTempTarget.x += -((_MAX_STRIKE_WIDTH/2f)) + i*(_MAX_STRIKE_WIDTH/(pCount-1));  
				}
				
				lightningStrikeBehaviour.end = pTempTarget;
				lightningOffStrikeBehaviour.end = pTempTarget;
				
				_lightningStrikes.Add(lightningStrikeBehaviourObject);
				_lightningStrikes.Add(lightningOffStrikeBehaviourObject);
				
			}
		}
		// Below level 3 the sky and clouds flags stay true, so _done alone holds back completion
		// until _EffectDone.
		_done = false;
		
		Invoke( StringTable.EffectDoneMethod(), 0.5f );
	}
	
	protected void _EffectDone() {
		_effectObject.SetActive(false);
		_DestroyLightning();
		_done = true;
		_WaitEnd();
	}
	
	private void _DestroyLightning() {
		if(_lightningStrikes != null) {
			foreach(GameObject pLightningStrike in _lightningStrikes) {
				if(pLightningStrike != null) {
					Destroy(pLightningStrike);
				}
			}
			_lightningStrikes = new ArrayList();
		}
	}
	
	private void _DarkSkyDone( EventData pEvent ) {
		_skyDone = true;
		_WaitEnd();
	}
	
	private void _DarkCloudsDone( EventData pEvent ) {
		_cloudsDone = true;
		_WaitEnd();
	}
	
	/// <summary>
	/// The completion gate for power-up casts, called by _EffectDone, _DarkSkyDone and
	/// _DarkCloudsDone, so whichever finishes last sends CAST_EFFECT_COMPLETE. Because all flags
	/// start true, a done event that arrives with no cast running also sends it.
	/// </summary>
	private void _WaitEnd() {
		NELogger.Log("result: " + _cloudsDone + " and " + _skyDone + " and " + _done );
		if(_cloudsDone && _skyDone && _done) {
			EventManager.Instance.DispatchEvent( new CastEventType( CastEventType.CAST_EFFECT_COMPLETE ) );
		}
	}
}

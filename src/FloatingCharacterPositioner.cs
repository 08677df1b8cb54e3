/*
 * Moves the floating character every frame. Horizontally it eases between x -5.9 and +5.9 over 1.2
 * s, moving away from the current brick, or to the right while enemies or a game-state tutorial
 * are active. Vertically it eases over 1.5 s toward the height var plus 6. When no ease runs, a
 * small sine wobble plays, and outside tower state the character dips near mid-screen. _newPos
 * carries the base position between frames, the flags and start/target fields drive the eases, and
 * flipped reports the sprites' flip state.
 */
using System;
using UnityEngine;
using App.Definitions;
using Game.Progression;
using Strings;

public class FloatingCharacterPositioner : MonoBehaviour {
	// Components
	public BrickManager brickManager;
	public ParticleSystem cloudParticleEmitter;

	private enum Direction {
		LEFT, RIGHT, UP, DOWN
	}

	/// <summary>
	/// Turns on the idle wobble; set by _MovePointToCamera and cleared whenever an ease starts or
	/// runs.
	/// </summary>
	private bool _checkPosition;
	private bool _yCorrection;
	private bool _xCorrection;

	/// <summary>
	/// Base position without wobble or dip. Those are added to a copy each frame, so they never
	/// build up.
	/// </summary>
	private Vector3 _newPos;

	// Offsets
	private const float _smallOffsetRange = 0.25f;

	private const float _corrRange = 5.9f;
	private const float _defaultHeight = 6f;
	private const float _brickEdge = 2f;
	
	/// <summary>
	/// The horizontal ease runs from _oldXCorr to _newXCorr, starting at _xMove; the vertical one
	/// runs from _corrYStart to _oldYCorr, starting at _yMove.
	/// </summary>
	private float _oldXCorr;
	private float _oldYCorr;
	
	private float _newXCorr;

	private float _corrYStart;
	
	private float _xMove;
	private float _yMove;

	private Vector3 _originalSize;
	private Vector3 _seed;
	private ZoomCamera _zoomCamera;

	private float _height;

	private const float _corrTimer = 1.2f;
	private const float _waveTimer = 1.5f;

	private float _historicalStateValue;

	private const float _disableOffsetDefaultY = 1.8f;

	private const float _xSpeed = 0.88f;
	private const float _ySpeed = 0.65f;

	private string[] _flippableParts = new string[] {
		StringTable.HatPartName(),
		StringTable.MaskPartName(),
		StringTable.BodyPartName(),
		StringTable.StaffPartName(),
		StringTable.ExtraPartName()
	};

	private bool _flipped;
	public bool flipped {
		get {
			return _flipped;
		}
	}

	// Use this for initialization
	void Start () {
		_height = 6f;
		_historicalStateValue = 0f;

		_seed = new Vector3();

		_MovePointToCamera(transform.position);

		_yCorrection = false;
		_xCorrection = false;

		_oldXCorr = transform.position.x;
		_corrYStart = transform.position.y;

		_newXCorr = transform.position.x;
		_oldYCorr = transform.position.y;

		_originalSize = transform.localScale;

		_zoomCamera = Camera.main.GetComponent<ZoomCamera>();

		EventManager.Instance.AddEventListener(StateChangeEvent.CHANGE, _StateChange);
		EventManager.Instance.AddEventListener(GameEvent.RESET_GAME, _ResetPosition);

		_ChangeDisabledSize(true);
	}

	/// <summary>
	/// Plays a reaction when the height rises: a rounded rise of 2 plays Action, 3 plays CloudPoint
	/// and 4 plays both, while 1, 5 or more, or any drop plays nothing. Example: _height 2 and new
	/// height 5 give 3, so CloudPoint. The new height is stored either way.
	/// </summary>
	private void _SetHeight(float pHeight) {
		int pHeightDifference = Mathf.RoundToInt(pHeight - _height);
		if(pHeightDifference > 0) {
			CharacterAnimator pChar = GetComponent<CharacterAnimator>();
			if(pChar != null) {
				switch(pHeightDifference) {
					case 1:
						// Do nothing
						break;
					case 2:
						pChar.Action();
						break;
					case 3:
						pChar.CloudPoint();
						break;
					case 4:
						pChar.Action();
						pChar.CloudPoint();						
						break;
				}
			}
		}
		_height = pHeight;
	}
	
	void OnDestroy() {
		if(EventManager.exists){
			EventManager.Instance.RemoveEventListener(StateChangeEvent.CHANGE, _StateChange);
			EventManager.Instance.RemoveEventListener(GameEvent.RESET_GAME, _ResetPosition);
		}
	}

	// Update is called once per frame
	void Update () {
		// Only a character whose target x is below 0 is sent right. _ShiftDirection sets the
		// target to ±5.9 at once, so this test fails on the next frame and the shift does not
		// restart.
		if(EnemyManager.Instance.HasActiveEnemies() || (Singleton<StateManager>.Instance.state == StringTable.GameStateName() && TutorialsManager.Instance.hasActiveTutorial)) {
			// Ajust direction based on enemy.
			if(_newXCorr < 0){
				_ShiftDirection(FloatingCharacterPositioner.Direction.RIGHT);
			}
		} else {
			// Ajust direction based on brick.
			if(brickManager.currentBrick){
				// A brick beyond ±2 on the character's own side sends the character to the other
				// side.
				if(_newXCorr < 0){
					if(brickManager.currentBrick.transform.position.x < -_brickEdge){
						_ShiftDirection(FloatingCharacterPositioner.Direction.RIGHT);
					}
				} 

				if(_newXCorr > 0){
					if(brickManager.currentBrick.transform.position.x > _brickEdge){
						_ShiftDirection(FloatingCharacterPositioner.Direction.LEFT);
					}
				}
			}
		}

		if( Singleton<StateManager>.Instance.state != StringTable.TowerStateName() ) {
			float pNewHeight = Singleton<VarManager>.Instance.GetVar<float>( StringTable.HeightVar()) + _defaultHeight;

			_SetHeight(Singleton<VarManager>.Instance.GetVar<float>( StringTable.HeightVar()));

			// A vertical ease restarts from the current base y only when the rounded target
			// changes; targets 6.3 and 6.4 both round to 6 and do not restart it.
			if(Mathf.Round(_oldYCorr) != Mathf.Round(pNewHeight)){
				_yMove = Time.time;
				_corrYStart = _newPos.y;
				_oldYCorr = pNewHeight;
				
				_yCorrection = true;
			}
		}

		Vector3 pCorrection = _newPos;

		if(_xCorrection){
			_checkPosition = false;
			pCorrection = _GetNewXPosition(pCorrection);
			// When the 1.2 s ease ends, the sprites flip by the final side (x > 0 flips). The
			// wobble resumes only if no vertical ease is still running, and the vertical branch
			// makes the same check the other way.
			if(Time.time - _xMove > _corrTimer ) {
				_ChangeDisabledSize(pCorrection.x > 0);
				_ApplyHardSize();
				_xCorrection = false;
				if(!_yCorrection)
					_MovePointToCamera(pCorrection);
			}
		}

		if(_yCorrection){
			_checkPosition = false;
			pCorrection = _GetNewYPosition(pCorrection);
			if(Time.time - _yMove > _waveTimer){
				_yCorrection = false;
				if(!_xCorrection)
					_MovePointToCamera(pCorrection);
			}
		}

		if(_checkPosition){
			_historicalStateValue += Time.deltaTime;
			_seed.x = Mathf.Sin(_historicalStateValue * 1f) * _smallOffsetRange;
			_seed.y = Mathf.Sin(_historicalStateValue * 2f) * _smallOffsetRange*2;
		}

		_newPos = pCorrection;

		if(Singleton<StateManager>.Instance.state != StringTable.TowerStateName()){
			// Dip is (1 - (|x|/5.9)^2) * 1.8: none at x = ±5.9, 1.35 at x = ±2.95 and 1.8 at x =
			// 0, so the character swoops lower while crossing the middle.
			pCorrection.y -= (1f - Mathf.Pow(Mathf.Abs(pCorrection.x) / _corrRange, 2f)) * _disableOffsetDefaultY;
		}

		pCorrection += _seed;

		transform.position = pCorrection;

		Vector3 _scale = _originalSize;

		// Hack to make size appear as if it is zoomable.
		if(Singleton<StateManager>.Instance.state == StringTable.TowerStateName()){
			float pZoom = _zoomCamera.zoomFactor;
			_scale = new Vector3(_originalSize.x / pZoom, _originalSize.y / pZoom, 1f);
			Vector3 pDisablePoint = new Vector3(_xSpeed, _ySpeed, 0f);
			Vector3 pTargetPoint = _zoomCamera.camera.ViewportToWorldPoint(pDisablePoint);
			if(_xCorrection) {
				_newXCorr = pTargetPoint.x;
			}
			if(_yCorrection) {
				_oldYCorr = pTargetPoint.y;
			}
		}

		transform.localScale = _scale;
	}

	private void _ShiftDirection(Direction pDirection){
		_xMove = Time.time;
		_oldXCorr = _newPos.x;

		_newXCorr = (pDirection == Direction.LEFT ? -1 : 1)  * _corrRange;

		// Moving left flips the sprites at once; the final x sets them again when the ease ends.
		_ChangeDisabledSize(pDirection == Direction.LEFT);
		_ApplySoftSize();

		_xCorrection = true;
		_checkPosition = false;
	}

	private Vector3 _GetNewXPosition(Vector3 pCorrection){
		pCorrection.x = _CalculateEase(Time.time - _xMove, _corrTimer, _oldXCorr, _newXCorr - _oldXCorr);
		return pCorrection;
	}

	private Vector3 _GetNewYPosition(Vector3 pCorrection){
		pCorrection.y = _CalculateEase(Time.time - _yMove, _waveTimer, _corrYStart, _oldYCorr - _corrYStart);
		return pCorrection;
	}

	private void _ChangeDisabledSize(bool pFlip) {
		_flipped = pFlip;
		foreach(string pPartName in _flippableParts) {
			tk2dSprite pSprite = ChildFinder.FindInChildrenByName<tk2dSprite>(gameObject, pPartName);
			pSprite.FlipX = pFlip;
		}
	}

	private void _StateChange(EventData pEvent){
		string pStateChange = (pEvent as StateChangeEvent).stateName;
		// Entering game state outside TASK games snaps to the default position, reactivates the
		// object, spawns the wave effect and schedules the wave animation one second later.
		// Entering tower state starts both eases toward the viewport point.
		if(pStateChange == StringTable.GameStateName() && Singleton<GameManager>.Instance.gameType != GameType.TASK) {
			_DefaultPosition();
					
			gameObject.SetActive(true);

			ResourceManager.Instance.InstantiateByName (StringTable.WaveEffectPrefab(), gameObject.transform.position, null);
			Invoke(StringTable.DoWaveMethod(), 1f);
		}
		if(pStateChange == StringTable.TowerStateName()) {
			_TowerMode();
		}
	}

	private void DoWave() {
		CharacterAnimator pChar = GetComponent<CharacterAnimator>();
		if(pChar != null) {
			pChar.Wave();
		}
	}

	private void _TowerMode() {
		Vector3 pPoint = _zoomCamera.camera.ViewportToWorldPoint(new Vector3(_xSpeed, _ySpeed, 0f));

		_newXCorr = pPoint.x;
		_xMove = Time.time;
		_oldXCorr = _newPos.x;

		_oldYCorr = pPoint.y;
		_yMove = Time.time;
		_corrYStart = _newPos.y;

		_ApplySoftSize();

		_xCorrection = true;
		_yCorrection = true;
		_checkPosition = false;
	}

	private void _ResetPosition(EventData pEvent) {
		_DefaultPosition();
						
		if(Singleton<GameManager>.Instance.gameType == GameType.INFINITE){
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Snaps to x 5.9 at the height var plus 6 and cancels both eases. It sets every start and
	/// target field to that point so no ease is pending, clears the wobble, flips the sprites and
	/// restores the unzoomed scale.
	/// </summary>
	private void _DefaultPosition() {
		Vector3 pResetPosition = _newPos;

		pResetPosition.x = _corrRange;
		pResetPosition.y = Singleton<VarManager>.Instance.GetVar<float>( StringTable.HeightVar()) + _defaultHeight;

		_xCorrection = false;
		_yCorrection = false;

		_ChangeDisabledSize(true);

		_historicalStateValue = 0f;
		_seed = new Vector3();

		_MovePointToCamera(pResetPosition);

		transform.position = pResetPosition;

		_oldXCorr = pResetPosition.x;
		_corrYStart = pResetPosition.y;

		_newXCorr = pResetPosition.x;
		_oldYCorr = pResetPosition.y;

		_newPos = pResetPosition;

		_ApplyHardSize();
		
		transform.localScale = _originalSize;
	}

	private void _ApplySoftSize() {
	}

	private void _ApplyHardSize() {
	}

	/// <summary>
	/// Quadratic ease-in-out: t is elapsed time, d the duration, b the start and c the change. With
	/// b -5.9, c 11.8 and d 1.2: t 0.3 gives -4.425, t 0.6 gives 0 and t 1.2 gives 5.9.
	/// </summary>
	private float _CalculateEase (float t, float d, float b, float c){	
		t /= d/2;
		if (t < 1) return c/2*t*t + b;
		t--;
		return -c/2 * (t*(t-2) - 1) + b;
	}

	private void _MovePointToCamera(Vector3 pTarget) {
		_newPos = pTarget;
		_checkPosition = true;
	}
}

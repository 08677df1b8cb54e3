using UnityEngine;
using System.Collections;
using App.Definitions;
using Commands;

public class ZoomCamera : MonoBehaviour {

	const int IPHONE_SCREEN_HEIGHT = 1136;
	const int IPAD_SCREEN_HEIGHT = 960;
	const int IPAD_RETINA_SCREEN_HEIGHT = 1920;

	const int IPHONE_SAFE_VERTICAL_SPACE = 14;
	const int IPAD_SAFE_VERTICAL_SPACE = 12;

	const float TABLET_MIN_INCH = 3f;

    public Camera bgcamera;
	
	public BrickManager brickManager;

	private float _screenWidth = 0; // screen width
	private float _screenHeight = 0; // screen height
	
	private float _normalZoom; // default camera zoom
	private float _mainZoom; // determines the zoom level of the building
	private float _zoomOutOffset; // defines the zoomout on steroids

	private bool _zoomedOut = false;

    public Camera[] mirrorCameras;
	
	public float moveDuration = 0.5f;
	
	private float _newYPos;
	private float _newZoom;

	private Vector3 _cameraPos; // current cameraPos
	/// <summary>
	/// y holds the camera height and z the orthographic size. Setting it copies both to the mirror
	/// cameras, raises MOVE for the parallax layers, and stores y minus the size under
	/// GC.cameraTop.
	/// </summary>
	private Vector3 cameraPos { 
		get { 
			return _cameraPos; 
		} 
		set { 
			_cameraPos = value;
			
			Vector3 v = gameObject.transform.localPosition;
			v.y = _cameraPos.y;
			gameObject.transform.localPosition = v;
			
			camera.orthographicSize = _cameraPos.z;
			
			// set all mirror as well
			foreach( var t in mirrorCameras )
			{
				t.transform.localPosition = transform.localPosition;
				t.orthographicSize = camera.orthographicSize;
			}
			
			// dispatch cam move events
			Singleton<EventManager>.Instance.DispatchEvent(new MoveEvent(MoveEvent.MOVE, _cameraPos));
						
			// store variable
			Singleton<VarManager>.Instance.SetVar(GC.cameraTop, v.y - camera.orthographicSize); 
		} 
	}
	
	private float _zoomSmooth = 1.0f; // larger number, the slower
	private float _stateZoomSmooth = 1.0f; // larger number, the slower

	// Use this for initialization
	void Start () {
		// Init must come first, because Reset places the camera from _normalZoom and _mainZoom.
		Init();
		Reset();

        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_BEGIN_FREEZING, PlayerCheckpointBeginFreezing);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_SOLIDIFIED, PlayerCheckpointSolidified);
	}
	
	void OnDestroy() {
        if(Singleton<EventManager>.Instance) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_BEGIN_FREEZING, PlayerCheckpointBeginFreezing);	
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_SOLIDIFIED, PlayerCheckpointSolidified);
		}
	}

    void PlayerCheckpointBeginFreezing(EventData e)
    {
        _freezeCamera = true;

        CheckpointBeginFreezing((float)e.data);
    }

    void PlayerCheckpointSolidified(EventData e)
    {
        _freezeCamera = false;
    }

    void CheckpointBeginFreezing(float timestamp)
    {
        float height = Singleton<VarManager>.Instance.GetVar<float>(GC.towerHeight);
        if (height < Singleton<SettingsManager>.Instance.minTowerHeight)
            height = Singleton<SettingsManager>.Instance.minTowerHeight;

        float h = height + Singleton<SettingsManager>.Instance.brickSpawnOffset - 1;
        _fastForwardCheckpointY = h - _mainZoom + Singleton<SettingsManager>.Instance.cameraTopOffset - timestamp;
        // The freeze starts from the normal follow position minus the event's value, but never
        // below _normalZoom.
        if (_fastForwardCheckpointY < _normalZoom)
            _fastForwardCheckpointY = _normalZoom;
        SetZoomSmooth(_mainZoom, _fastForwardCheckpointY);
    }

	public void Reset() {
		// Zeroing the targets means the next SetZoomSmooth always counts as a change and starts an
		// animation. The camera itself jumps straight to the rest position.
		StopAllCoroutines();
		_newZoom = 0;
		_newYPos = 0;
		_zoomSmooth = 1.0f;
		_stateZoomSmooth = 1.0f;
		_zoomedOut = false;

		Vector3 pos = new Vector3();
		pos.y = _normalZoom;
		pos.z = _mainZoom;
		cameraPos = pos;
		ResetSmooth(pos.y, pos.z);

		_freezeCamera = false;
		_fastForwardCheckpointY = 0;
	}
	
	void Init() {
		_screenWidth = Screen.width;
		_screenHeight = Screen.height;

        // For a screenHeight of 1136 this gives 14 * 0.5 = 7, which is then clamped to 14. The
        // result is never below 14.
        _normalZoom = IPHONE_SAFE_VERTICAL_SPACE * Singleton<SettingsManager>.Instance.screenHeight / IPHONE_SCREEN_HEIGHT;
        _normalZoom *= 0.5f;
        if (_normalZoom < IPHONE_SAFE_VERTICAL_SPACE)
            _normalZoom = IPHONE_SAFE_VERTICAL_SPACE;

		_mainZoom = _normalZoom;
		
		// _mainZoom equals _normalZoom just above, so this is always 0.
		_zoomOutOffset = _mainZoom - _normalZoom;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if (Screen.width != _screenWidth || _screenHeight != Screen.height)
		{
			Init ();
			ChangeCameraToFitScreen();
		}

		// if freeze, programatically force the camera
		if( _freezeCamera ) 
		{
			// While frozen, the target rises at checkpointSpeedPerSecond. It is only retargeted
			// while still below the tower height, and the return skips normal following.
			_fastForwardCheckpointY += Singleton<SettingsManager>.Instance.checkpointSpeedPerSecond * Time.deltaTime;
			if( _fastForwardCheckpointY < Singleton<VarManager>.Instance.GetVar<float>(GC.towerHeight))
				SetZoomSmooth( _mainZoom, _fastForwardCheckpointY );
			return;
		}
		
		float height = Singleton<VarManager>.Instance.GetVar<float>(GC.towerHeight);
		if (height < Singleton<SettingsManager>.Instance.minTowerHeight)
			height = Singleton<SettingsManager>.Instance.minTowerHeight;
		
		float h = height + Singleton<SettingsManager>.Instance.brickSpawnOffset - 1;
		if( Singleton<StateManager>.Instance.state == GameState.DIE ||
			Singleton<StateManager>.Instance.state == GameState.OVER ||
			Singleton<StateManager>.Instance.state == GameState.GET_GEMS ||
			Singleton<StateManager>.Instance.state == GameState.SHOW_GET_GEMS ||
			Singleton<StateManager>.Instance.state == GameState.SHOW_MENU ||
			Singleton<StateManager>.Instance.state == GameState.SCORING ) {
			
			// Fixed view with size 15 at y 14 for the death, game-over, gem and menu states.
			SetZoomSmooth(15, 14);
			
		} else if( _zoomedOut ) {
			
			// The size is half the tower height scaled by the factor, and never below _mainZoom.
			// With height 60, factor 1 and offset 0: size 30, y 29.
			float nz = (height + _zoomOutOffset) / 2;
            nz /= Singleton<SettingsManager>.Instance.cameraBaskZoomFactor;
			if( nz < _mainZoom )
				nz = _mainZoom;
			
			float newY = nz - _zoomOutOffset - 1;
			
			SetZoomSmooth(nz, newY);
		} else {
			
			float newY = h - _mainZoom + Singleton<SettingsManager>.Instance.cameraTopOffset;
			// Since _mainZoom equals _normalZoom, this keeps y minus the size at 0 or more.
			if( newY < _normalZoom )
				newY = _normalZoom;
			SetZoomSmooth(_mainZoom, newY);
		}
	}
	
	void SetZoomSmooth(float newZoom, float newY) {
		// LateUpdate calls this every frame. Restarting the animation on an unchanged target would
		// keep resetting its duration, so only a changed target restarts it.
		if( _newZoom != newZoom || _newYPos != newY ) {
			_newYPos = newY;
			_newZoom = newZoom;
            ChangeCameraToFitScreen();
		}
	}
	
	IEnumerator AnimateZoomSmooth(float remainingTime) {
		Vector3 startPosition = new Vector3();
		startPosition.y = gameObject.transform.localPosition.y;
		startPosition.z = camera.orthographicSize;
		
		Vector3 endPosition = new Vector3();
		endPosition.y = _newYPos;
		endPosition.z = _newZoom;
		
		float totalDuration = remainingTime;
		
		// The smooth values only grow during an animation. ResetSmooth at the end sets them
		// exactly.
		RecalcSmooth(_newYPos, _newZoom);
		
		while( remainingTime > 0 ) {
			remainingTime -= Time.deltaTime;
			
			// On the last frame remainingTime can go negative. Vector3.Lerp clamps t to 1, so the
			// camera lands exactly on the target.
			Vector3 currentPosition = Vector3.Lerp( startPosition, endPosition, 1.0f - 1.0f * remainingTime / totalDuration);
			
			cameraPos = currentPosition;
			
			yield return null;
		}
		
		ResetSmooth(_newYPos, _newZoom);
	}
	
	void ChangeCameraToFitScreen() {
		StopAllCoroutines();
		StartCoroutine( AnimateZoomSmooth(moveDuration) );
	}
		
	void RecalcSmooth(float zoom, float newY) {
		float totalHeight = zoom + newY;
		float n_newY = newY;
		
		// above 30 meters height we start to move the tower out of the screen. 0..30 meters is in the screen
		// the towers are 3 meter height each. Half of it is outside the viewport. 30/3/2 = 5
		// 10 bricks is about 1 meter
		// its better to recalc the smoothing above 30, otherwise character jitters in isometric view because of uneven pixel values
			
		float tmp1 = Mathf.Ceil (n_newY / 10) + 1;
		// With a second argument of 25 and a sum of 39: tmp1 = ceil(2.5) + 1 = 4 and tmp2 =
		// ceil(1.95) + 1 = 3.
		float tmp2 = Mathf.Ceil(totalHeight / 20) + 1;
		if( _zoomSmooth < tmp1 ||  _stateZoomSmooth < tmp2 )
			SetSmooth(tmp1, tmp2);
	}
	
	void ResetSmooth(float zoom, float newY) {
		float totalHeight = zoom + newY;
		float n_newY = newY;
		
		// above 30 meters height we start to move the tower out of the screen. 0..30 meters is in the screen
		// the towers are 3 meter height each. Half of it is outside the viewport. 30/3/2 = 5
		// 10 bricks is about 1 meter
		// its better to recalc the smoothing above 30, otherwise character jitters in isometric view because of uneven pixel values
		
		float tmp1 = Mathf.Ceil (n_newY / 10) + 1;
		float tmp2 = Mathf.Ceil(totalHeight / 20) + 1;
		SetSmooth(tmp1, tmp2);
	}
	
	void SetSmooth(float sm_zoom, float state_sm_zoom) {
		_zoomSmooth = sm_zoom;
		_stateZoomSmooth = state_sm_zoom;
	}
	
	public float getTop() {
		return transform.camera.transform.localPosition.y + camera.orthographicSize;
	}
	
	public void zoomToggle() {
		_zoomedOut = !_zoomedOut;
	}

    // sets the zoom mode to _zoomedOut
    public void setZoom(bool _zo)
    {
        _zoomedOut = _zo;
    }

    public void gameOver()
    {
        _zoomedOut = true;
    }
	
	public float zoomedOutDiff {
		get {
			return _newZoom - 14f;
		}
	}
	
	/// <summary>
	/// 14 is the reference size, so a size of 28 gives 0.5.
	/// </summary>
	public float zoomFactor {
		get {
			return 14f / camera.orthographicSize;
		}
	}
	
	public float targetZoomFactor {
		get {
			return 14f / _newZoom;
		}
	}

    private float _fastForwardCheckpointY = 0;
    private bool _freezeCamera = false;

    public static bool IsRetinaIpad()
    {
        return false;
    }

    public static bool IsTablet()
    {
        Vector2 screenSize = new Vector2(Screen.width, Screen.height);
        // This uses the screen width in inches, so the result depends on the current orientation.
        Vector3 screenSizeInch = FingerGestures.Convert(screenSize, DistanceUnit.Pixels, DistanceUnit.Inches);

        // detect ipad
        return screenSizeInch.x > 3.3f;
    }
}

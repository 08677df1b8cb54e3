using UnityEngine;

/// <summary>
/// Script that handles an in-game Brick's behaviour in the DangerZone,
/// showing the user a marker noting over the brick when it is going to die.
/// </summary>
public class DangerLabelBehaviour : MonoBehaviour
{
    private Brick _brick;

    private GameObject _danger;
    [HideInInspector]
    public BrickManager brickManager;
    
    private Camera inGameCamera;
	
	// Use this for initialization
	void Start () 
	{
		// The label sits 25 units above its parent at unit scale.
		transform.localPosition = new Vector3(0, 25, 0);
		transform.localScale = new Vector3(1, 1, 1);
		
		inGameCamera = GameObject.Find(Constants.PLAY_CAMERA_GO_NAME).camera;

		_danger = g.ChildFinder.FindChildByName(gameObject, Constants.PRODUCTION_DANGER_MARKER);
        _danger.SetActive(false);

        // The marker is placed at once when a brick is already set, so it does not flash at the
        // parent origin.
        if (_brick != null)
        {
            _UpdateDangerMarkerLocation();
        }
	}
	
	void OnDestroy()
	{
		CancelInvoke( Constants.PRODUCTION_DANGER_MARKER_ON_INVOKE );
	}

	[HideInInspector]
    public Brick brick
    {
        get { return _brick; }
        set { _brick = value; }
    }

    // Update is called once per frame
    void Update()
    {
		if (_brick != null)
        {
            if (_danger.activeSelf == false)
            {
                // The invoke is repeated every frame until the marker shows 0.4 seconds later;
                // OnDestroy cancels any still pending.
                Invoke( Constants.PRODUCTION_DANGER_MARKER_ON_INVOKE, 0.4f);
            }
            _UpdateDangerMarkerLocation();

            // Once the brick stops falling the label removes itself and decrements the manager
            // count, keeping labelCount equal to live labels.
            if (!_brick.IsFalling())
            {
                brickManager.labelCount--;
                _brick.hasLabel = false;
                Destroy(gameObject);
            }
        }
        else
        {
            // A lost brick also decrements the count, so every label decrements exactly once
            // before it is destroyed.
            brickManager.labelCount--;
            Destroy(gameObject);
        }
    }
    

    /// <summary>
    /// Show danger marker associated with the label
    /// </summary>
    void _ShowDangerMarker()
    {
        _danger.SetActive(true);
    }
	
    /// <summary>
    /// Position label in screen depending
    /// on brick location in scene.
    /// </summary>
    void _UpdateDangerMarkerLocation()
    {
        // Calculate where the brick is in screen space
        Vector3 screenPos = Camera.main.WorldToScreenPoint(new Vector3(
                            brick.transform.position.x,
                            brick.transform.position.y,
                            Camera.main.nearClipPlane));

        // Translate screen position to camera viewport position
        Vector3 viewportPos = inGameCamera.ScreenToWorldPoint(screenPos);

        // When position is past the bottom of the screen (viewport), stop the DangerMarker
        // from going off the horizon of the screen (viewport)
        if (viewportPos.y < -.99f)
        {
            // The marker is clamped to y -0.99 and x -0.6 to 0.6 so it stays on screen while the
            // brick falls below or beside the view.
            viewportPos.y = -.99f;
        }

        // Stop DangerMarkers at the side of the screen
        if (viewportPos.x < -.6f)
        {
            viewportPos.x = -.6f;
        }
        else if (viewportPos.x > .6f)
        {
            viewportPos.x = .6f;
        }
        
        transform.position = viewportPos;
    }
}

using UnityEngine;
using System.Collections;

public class CloudBehaviour : MonoBehaviour 
{
	public float velocityX;
	public GameObject layer;
	public Camera layerCamera;
	public float minY;
	public float maxY;
	private WindController windController;
	
	protected float _colorTweenValue = 1;
	
	protected Color _currentColor;
	protected Color _targetColor;
	
	// Use this for initialization
	void Start () 
	{
		// Determine if WindController is being used
		GameObject playGUI = GameObject.Find(Constants.PLAY_GUI_GO_NAME);
		if (playGUI != null)
		{
			windController = playGUI.GetComponent<WindController>();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While production is paused clouds freeze in place; the check comes before any movement.
		if (Singleton<VarManager>.Instance.GetVar<bool>(Constants.PRODUCTION_PAUSED))
		{	// No update while production is paused
			return;
		}
		
		// Adjust cloud speed
		float velocityAdjustment = 1f;
		
		if (windController != null)
		{
			// windfase is offset by 0.5, so a windfase of 0 gives half speed and 0.5 gives the
			// normal speed.
			velocityAdjustment = windController.windfase + .5f;
		}
		
		Vector3 adjustedPosition = gameObject.transform.position;
		adjustedPosition.x += velocityAdjustment * velocityX * Time.deltaTime;
		
		gameObject.transform.position = adjustedPosition;
	}
	
	public void TweenToColor(Color color, float t = 2)
	{
		// Set color tween to default value, then update
		_targetColor = color;
		// Resetting the tween value to 0 snaps the sprite back to the current colour before the
		// tween starts, so a tween started mid-way restarts from _currentColor.
		_colorTweenValue = 0f;
		_UpdateColor();
		
		Hashtable ht = new Hashtable();
		ht.Add(Constants.DURATION, t);
		ht.Add(Constants.FROM, 0);
		ht.Add(Constants.TO, 1);
		ht.Add(Constants.ON_UPDATE, true);
		ht.Add(Constants.ON_UPDATE_METHOD, Constants.TWEEN_COLOR);
		ht.Add(Constants.ON_UPDATE_HANDLER, Constants.ON_TWEEN_UPDATE_HANDLER);
		ht.Add(Constants.ON_COMPLETE_TARGET, gameObject);
		ht.Add(Constants.ON_COMPLETE_METHOD, Constants.ON_TWEEN_COMPLETE_HANDLER);
		ht.Add(Constants.ON_UPDATE_TARGET, gameObject);
		
		// Start color tween
		iTween.ValueTo (gameObject, ht);
	}
	
	public void SetColor(Color color)
	{
		// Immediately change cloud color
		_currentColor = color;
		// Setting both ends equal means a later _UpdateColor gives the same colour whatever the
		// tween value is.
		_targetColor = color;

		tk2dSprite s = gameObject.GetComponent<tk2dSprite>();
		s.color = color;
		
		_colorTweenValue = 1f;
		_UpdateColor();
	}

	protected void _HandleTweenUpdate(float value)
	{
		// Store value of color tween variable
		_colorTweenValue = value;
        _UpdateColor();
	}
	
	/// <summary>
	/// Colour is always rebuilt from the two stored ends, so changing _colorTweenValue alone is
	/// enough to move along the blend.
	/// </summary>
	protected virtual void _UpdateColor()
	{
		// Interpolate color between current and target colors
		Color color = Color.Lerp(_currentColor, _targetColor, _colorTweenValue);

		tk2dSprite s = gameObject.GetComponent<tk2dSprite>();
		s.color = color;
	}

	/// <summary>
	/// Without this the next tween would blend from the old start colour instead of the colour now
	/// shown.
	/// </summary>
	private void _HandleTweenComplete()
	{
		// Set current color to target color
		_currentColor = _targetColor;
	}
}

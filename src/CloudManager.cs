/*
 * Spawns cloud cluster objects under a named cloud layer, keeps them in a list, and wraps each one
 * back to the left once it drifts past the right edge of that layer's camera. Listeners registered
 * in Start drive the rest. A reset or a clouds-enabled change destroys every cloud and respawns
 * five, or disables this object when clouds are off. A resume from pause into play adds two more,
 * and a fever-bonus change tweens every cloud toward the colour for the new index.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using G;

public class CloudManager : MonoBehaviour 
{
	private GameObject layer;
	private GameObject layerCamera;
	
	/// <summary>
	/// Indexes both colour arrays; each holds one entry, so only 0 passes the range check in the
	/// fever handler.
	/// </summary>
	private int colorIndex = 0;
	private Color[] spriteColors = {new Color (0.83137256f, 0.8862745f, 0.9607843f)};
	private Color[] bgColors = {new Color (0.83137256f, 0.8862745f, 0.9607843f)};
	
	private ArrayList clouds;
	
	// Use this for initialization
	void Start () 
	{
		Singleton<EventManager>.Instance.AddEventListener(Constants.PLAYER_SCORE_FEVER_BONUS, _HandleScoreFeverBonusChanged);
		Singleton<EventManager>.Instance.AddEventListener(StateChangeEvent.CHANGE, _HandleStateChanged);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _HandleGameReset);
		Singleton<EventManager>.Instance.AddEventListener(Constants.CLOUDS_ENABLED, _HandleEnableChanged);

		// Declare list that will hold cloud objects throughout the session
		clouds = new ArrayList();
		
		// Store reference to asset layer that parents cloud clusters
		layer = GameObject.Find(Constants.PLAY_CLOUDS_GO_NAME);
		layerCamera = GameObject.Find(Constants.PLAY_CLOUDS_CAMERA_GO_NAME);
		
		// Runs last because spawning needs the list, layer and layerCamera set above.
		_HandleGameReset(null);
	}

	private void _HandleGameReset(EventData evnt)
	{
		// Reset cloud color
		colorIndex = 0;
		
		if(clouds != null)
		{
			foreach(GameObject cloud in clouds)
			{
				Destroy(cloud);
			}
		}
		
		clouds = new ArrayList();
		
		// Deactivating this object also stops its Update, so no wrapping runs while clouds are
		// off.
		if(Singleton<VarManager>.Instance.GetVar<bool>(Constants.CLOUDS_ENABLED))
		{
			gameObject.SetActive(true);
			_SpawnRandomClouds(0, 5);
		}
		else
		{
			gameObject.SetActive(false);	
		}
	}

    private void _SpawnRandomClouds(int min, int max)
    {
		// Prefab names cycle through 11 clusters: i = 0 to 4 loads CloudCluster1 to 5, and i = 6
		// and 7 load CloudCluster7 and 8.
		for(int i=min; i<max; i++)
		{
			GameObject cloudClusterObj = (GameObject)Resources.Load("Clouds/CloudCluster" + ((i % 11) + 1).ToString() , typeof(GameObject));
			GameObject g = ((GameObject)GameObject.Instantiate(cloudClusterObj, default(Vector3), Quaternion.identity));
			CloudBehaviour cloud =  g.GetComponent<CloudBehaviour>();
			Vector3 cloudPosition = default(Vector3);
			
			// Generate random values for each cloud
            float velocityX = Random.Range(.5f, 1f);
			cloud.minY = 0.3f;
			cloud.maxY = 1.3f;
			cloud.layer = layer;
			cloud.layerCamera = layerCamera.GetComponent<Camera>();
			cloud.SetColor (bgColors[colorIndex]);

			// x is random across the camera's width, and y lies between minY and maxY times the
			// top pixel edge; for a 600-pixel rect at y 0 that is 180 to 780, so a cluster can
			// start above the screen.
			cloudPosition = cloud.layerCamera.ScreenToWorldPoint(new Vector3(Random.Range (0f, 
					cloud.layerCamera.pixelRect.x + cloud.layerCamera.pixelWidth),
					Random.Range (	(cloud.layerCamera.pixelRect.y + cloud.layerCamera.pixelHeight) *cloud.minY,
									(cloud.layerCamera.pixelRect.y + cloud.layerCamera.pixelHeight) *cloud.maxY),
					cloud.layerCamera.nearClipPlane));
			// Spawned clusters sit at positive z, which the fever handler treats as background.
			cloudPosition.z = 1f;
			
			cloud.velocityX = velocityX;

			g.layer = cloud.layer.layer;
			g.transform.parent = cloud.layer.transform;

			if(min > 0)
			{	// If these clusters are added later, shift them to the left a bit
				// Clusters added after the first batch start four of their own widths left of
				// their random spot.
				cloudPosition.x -= 4 * g.renderer.bounds.size.x;
			}
			
			g.transform.position = cloudPosition;
			
			clouds.Add (g);
		}
    }

	void OnDestroy()
	{
		// Listeners are removed only while the event manager still exists.
		if(Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(Constants.PLAYER_SCORE_FEVER_BONUS, _HandleScoreFeverBonusChanged);
			Singleton<EventManager>.Instance.RemoveEventListener(StateChangeEvent.CHANGE, _HandleStateChanged);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _HandleGameReset);
			Singleton<EventManager>.Instance.RemoveEventListener(Constants.CLOUDS_ENABLED, _HandleEnableChanged);
		}
	}
	

	private void _HandleEnableChanged (EventData evnt)
	{
		_HandleGameReset(null);
	}
	
	private void _HandleScoreFeverBonusChanged(EventData evnt)
	{
		// Read colorIndex every time fever state is updated
		int newColorIndex = Singleton<VarManager>.Instance.GetVar<int>(Constants.PLAYER_SCORE_FEVER_BONUS);
		
		// Make sure colorIndex is valid
		if( newColorIndex < 0 || newColorIndex >= bgColors.Length)
		{
			return;
		}
		colorIndex = newColorIndex;
		
		// Traverse array of clouds and tween sprite colors
		foreach(GameObject cloud in clouds)
		{
			Vector3 cloudPosition = cloud.transform.position;
			CloudBehaviour cloudObject = cloud.GetComponent <CloudBehaviour>();
			
			// Positive z selects the background colour and anything else the sprite colour;
			// spawning sets z to 1 and wrapping sets it to 10.
			if(cloudPosition.z > 0)
			{
				cloudObject.TweenToColor(bgColors[colorIndex], 2f);
			}
			else
			{
				cloudObject.TweenToColor(spriteColors[colorIndex], 2f);
			}
		}
	}

    private void _HandleStateChanged(EventData evnt)
    {
		if(Singleton<VarManager>.Instance.GetVar<bool>(Constants.CLOUDS_ENABLED))
		{
			string currentState = (evnt as StateChangeEvent).stateName;
	        string prevState = (evnt as StateChangeEvent).prevStateName;
			
	        if (currentState == Constants.PLAY_STATE && prevState == Constants.PAUSE_STATE)
	        {
	            // Each pause-to-play resume adds two clusters without removing any, so the list
	            // grows until the next reset.
	            _SpawnRandomClouds(6, 8);    // Spawn another cloud cluster
	        }
		}
    }
	
	// Update is called once per frame
	void Update () 
	{	
		foreach(GameObject cloud in clouds)
		{
			CloudBehaviour cloudObject = cloud.GetComponent <CloudBehaviour>();
			
		    Camera c = cloudObject.layerCamera;
		    Vector3 rightOfScreenPos = c.ScreenToWorldPoint(new Vector3(c.pixelRect.x + c.pixelWidth, 0, c.nearClipPlane));
			
			// A cluster wraps only once it is half its width past the right edge, then reappears
			// half its width left of the left edge at a new random height.
			if (cloud.transform.position.x > rightOfScreenPos.x + (cloud.renderer.bounds.size.x / 2f))
			{
				// Move object to random Position on left
				Vector3 randomPos = c.ScreenToWorldPoint(new Vector3(0, Random.Range((c.pixelRect.y + c.pixelHeight) *cloudObject.minY,
				                                                                     (c.pixelRect.y + c.pixelHeight) *cloudObject.maxY),
				                                                    c.nearClipPlane));		
				randomPos.z = 10f;
				randomPos.x = randomPos.x - (cloud.renderer.bounds.size.x / 2f);
				cloud.transform.position = randomPos;
			}
		}
	}
}

/*
 * Creates, recolours and scrolls the background cloud sprites, and plays the dark-cloud lightning
 * flash on them. Start subscribes to level, reset, dark-cloud and cloud-setting events, finds the
 * layer and its camera, then builds clouds while the clouds setting is on. Clouds share one list,
 * and each takes its colour from its local z: z above 0 uses the first sky colour and z 0 uses the
 * second. Update wraps clouds from the right screen edge back to the left. The flash chains two
 * iTween value tweens and ends by dispatching DARK_CLOUDS_DONE.
 */
using System;
using System.Collections;
using UnityEngine;
using App.Definitions;
using G;

public class BackgroundCloudManager : MonoBehaviour
{
	private GameObject layer;
	private Camera layerCamera;
	
	private Color lightningStartColorA;
	private Color lightningStartColorB;
	
	private int level;
	/// <summary>
	/// Holds every created cloud object for the recolour, lightning and wrap loops, and is replaced
	/// with a new empty list when clouds are turned off.
	/// </summary>
	private ArrayList clouds;
	
	
	private void Start()
	{
		Singleton<EventManager>.Instance.AddEventListener(VarConstants.LEVEL, _HandleLevelUpdate);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _HandleResetGame);
		Singleton<EventManager>.Instance.AddEventListener(CastEventType.DARK_CLOUDS, _HandleLightningIn);
		Singleton<EventManager>.Instance.AddEventListener(VarConstants.BG_CLOUDS_ENABLED, _HandleCloudsEnabledUpdate);
		
		
		level = 0;
		clouds = new ArrayList();
		
		layer = GameObject.Find(VarConstants.NGUI_BACKGROUND_CLOUDS);
		layerCamera = GameObject.Find(VarConstants.NGUI_BACKGROUND_SKY).camera;
		
		_UpdateClouds();
	}
	
	private void _SetUpClouds ()
	{
		//layers
		for (int i = 0; i < 8; i++)
		{
			// Eight moving clouds use prefabs 1 to 4 twice (i % 4 + 1); odd i get z 1 and even i
			// get z 0, so the two depths alternate.
			GameObject cloudPrefab = (GameObject)Resources.Load (VarConstants.RESOURCES_BACKGROUND_CLOUD_BASE + (i % 4 + 1), typeof(GameObject));	
			GameObject cloud = (GameObject)Instantiate(cloudPrefab, Vector3.zero, Quaternion.identity);
			BackgroundCloudBehaviour behavior = cloud.GetComponent<BackgroundCloudBehaviour>();
			
			behavior.velocityX = UnityEngine.Random.Range(0.3f, .75f);
			// Picks a random x across the camera's pixel width at the bottom screen edge and
			// converts it to world space.
			Vector3 cloudPos = layerCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(0, layerCamera.pixelRect.x + layerCamera.pixelWidth), 0, layerCamera.nearClipPlane));
			cloudPos.z = i % 2;
			
			if (cloudPos.z > 0)
			{
				behavior.SetColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY));
				behavior.lightningStartColor = new Color(8f / 255f, 27f / 255, 43f / 255, 1f);
			}
			else
			{
				// Clouds at z 0 sit one unit lower and use the second sky colour with their own
				// lightning tint.
				cloudPos.y -= 1;
				behavior.SetColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY_2));
				behavior.lightningStartColor = new Color(33f / 255, 72f / 255, 90f / 255, 1f);
			}
			behavior.layer = layer;
			behavior.layerCamera = layerCamera;
			
			
			cloud.layer = layer.layer;
			cloud.transform.parent = layer.transform;
			cloud.transform.localPosition = cloudPos;
			
			
			clouds.Add(cloud);
		}
		//background
		for (int i = 0; i < 3; i++)
		{
			// Three static clouds at z 1, using prefabs 1 to 3.
			GameObject cloudPrefab = (GameObject)Resources.Load (VarConstants.RESOURCES_BACKGROUND_CLOUD_BASE + (i % 4 + 1), typeof(GameObject));	
			GameObject cloud = (GameObject)Instantiate(cloudPrefab, Vector3.zero, Quaternion.identity);
			BackgroundCloudBehaviour behavior = cloud.GetComponent<BackgroundCloudBehaviour>();
			
			behavior.velocityX = 0f;
			// Cloud i gets a random x up to i thirds of the screen width: with pixelRect x 0 and
			// width 900, i 0 gives 0 and i 2 gives up to 600.
			Vector3 cloudPos = layerCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(0, (layerCamera.pixelRect.x + layerCamera.pixelWidth) / 3f * i), 0, layerCamera.nearClipPlane));
			cloudPos.z = 1;
			cloudPos.x += 1;
			behavior.SetColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY));
			behavior.layer = layer;
			behavior.layerCamera = layerCamera;
			
			cloud.layer = layer.layer;
			cloud.transform.parent = layer.transform;
			cloud.transform.localPosition = cloudPos;
			
			clouds.Add(cloud);
		}
	}
	
	private void _HandleLightningIn (EventData e)
	{
		// Value 1 first sets every cloud to its plain level colour before the tween moves it
		// toward lightningStartColor.
		_HandleLightningUpdate(1);
		
		Hashtable tweenInfo = new Hashtable();
		tweenInfo.Add("time", 0.15f);
		tweenInfo.Add("looptype", iTween.LoopType.none);
		tweenInfo.Add("from", 1);
		tweenInfo.Add("to", 0);
		tweenInfo.Add("ignoretimescale", false);
		tweenInfo.Add("onupdatetarget", this.gameObject);
		// iTween calls the update and completion methods by these name strings, so they must match
		// the method names.
		tweenInfo.Add("onupdate", "_HandleLightningUpdate");
		tweenInfo.Add("oncompletetarget", this.gameObject);
		tweenInfo.Add("oncomplete", "_HandleLightningInComplete");
		
		iTween.ValueTo(this.gameObject, tweenInfo);
	}
	
	private void _HandleLightningInComplete ()
	{
		Hashtable tweenInfo = new Hashtable();
		tweenInfo.Add("time", 0.5f);
		tweenInfo.Add("waittime", 0.5f);
		tweenInfo.Add("looptype", iTween.LoopType.none);
		// The second tween runs 0 to 1 over 0.5 seconds, fading the tint from lightningStartColor
		// back to the level colour.
		tweenInfo.Add("from", 0);
		tweenInfo.Add("to", 1);
		tweenInfo.Add("ignoretimescale", false);
		tweenInfo.Add("onupdatetarget", this.gameObject);
		tweenInfo.Add("onupdate", "_HandleLightningUpdate");
		tweenInfo.Add("oncompletetarget", this.gameObject);
		tweenInfo.Add("oncomplete", "_HandleLightningOutComplete");
		
		iTween.ValueTo(this.gameObject, tweenInfo);
	}
	
	private void _HandleLightningUpdate (float newValue)
	{
		foreach (GameObject cloud in clouds)
		{
			BackgroundCloudBehaviour behavior = cloud.GetComponent<BackgroundCloudBehaviour>();
			behavior.lightningTweenValue = newValue;
		}
	}
	
	private void _HandleLightningOutComplete ()
	{
		// Dispatched only once the fade back completes, ending the flash sequence.
		Singleton<EventManager>.Instance.DispatchEvent(new CastEventType(CastEventType.DARK_CLOUDS_DONE, null));
	}
	
	//System
	private void _UpdateClouds ()
	{
		// Resets to level 0, so a reset or a settings change shows the first level's colours; the
		// 0 second tween applies them at once.
		level = 0;
		
		if (Singleton<VarManager>.Instance.GetVar<bool>(VarConstants.BG_CLOUDS_ENABLED))
		{
			// Clouds are built only when none exist, so repeated enable events do not duplicate
			// them.
			if (clouds == null || clouds.Count == 0)
			{
				_SetUpClouds();
			}
			
			foreach (GameObject cloud in clouds)
			{
				Vector3 pos = cloud.transform.localPosition;
				
				CloudBehaviour behavior = cloud.GetComponent<CloudBehaviour>();
				if (pos.z > 0)
				{
					behavior.TweenToColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY), 0f);
				}
				else
				{
					behavior.TweenToColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY_2), 0f);
				}
			}
		}
		else
		{
			// Turning clouds off destroys every cloud and starts an empty list, so a later enable
			// rebuilds them.
			foreach (GameObject cloud in clouds)
			{
				Destroy(cloud);
			}
			
			clouds = new ArrayList();
		}
	}
	
	private void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(VarConstants.LEVEL, _HandleLevelUpdate);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _HandleResetGame);
			Singleton<EventManager>.Instance.RemoveEventListener(CastEventType.DARK_CLOUDS, _HandleLightningIn);
			Singleton<EventManager>.Instance.RemoveEventListener(VarConstants.BG_CLOUDS_ENABLED, _HandleCloudsEnabledUpdate);
		}
	}
	
	private void _HandleResetGame (EventData e)
	{
		_UpdateClouds();
	}
	
	private void _HandleLevelUpdate (EventData e)
	{
		// Unlike _UpdateClouds, a level change blends the clouds to the new level's colours over 2
		// seconds, choosing the colour by local z as at creation.
		level = Singleton<VarManager>.Instance.GetVar<int>(VarConstants.LEVEL);
		
		foreach (GameObject cloud in clouds)
		{
			Vector3 pos = cloud.transform.localPosition;
			
			BackgroundCloudBehaviour behavior = cloud.GetComponent<BackgroundCloudBehaviour>();
			if (pos.z > 0)
			{
				behavior.TweenToColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY), 2f);
			}
			else
			{
				behavior.TweenToColor(Singleton<ColorManager>.Instance.GetColorForLevel(level, VarConstants.NGUI_BACKGROUND_SKY_2), 2f);
			}
		}
	}
	
	private void Update()
	{
		foreach (GameObject cloud in clouds)
		{
			// Right screen edge in world space, at the near clip plane.
			Vector3 pointOutsideRightPosition = layerCamera.ScreenToWorldPoint(new Vector3(layerCamera.pixelRect.x + layerCamera.pixelWidth, 0, layerCamera.nearClipPlane));
			// A cloud counts as off screen once its centre is half its rendered width past the
			// right edge; it then moves to half its width beyond the left edge, keeping y and z.
			if (cloud.transform.position.x > pointOutsideRightPosition.x + cloud.renderer.bounds.size.x / 2f)
			{
				Vector3 cloudPos = cloud.transform.position;
				Vector3 pointOutsideLeftPosition = layerCamera.ScreenToWorldPoint(new Vector3(0, 0, layerCamera.nearClipPlane));
				cloudPos.x = pointOutsideLeftPosition.x - cloud.renderer.bounds.size.x / 2f;
				cloud.transform.position = cloudPos;
			}
		}
	}
	
	private void _HandleCloudsEnabledUpdate (EventData e)
	{
		_UpdateClouds();
	}
}

/*
 * Spawns short breeze animations at random spots on the background breeze layer while breezes are
 * enabled. The spawn chance per frame grows with the wind controller's windfase. Spawning stops
 * during pause, before the wind checkpoint is reached, and while the katana invulnerable flag is
 * set. A completed breeze is queued and destroyed at the start of the next Update. Turning
 * background clouds off deactivates this object and destroys every breeze.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;
using G;

public class BreezeManager : MonoBehaviour
{
	GameObject layer;
	GameObject layerCamera;
	WindController wind;
	
	ArrayList breezes = new ArrayList();
	ArrayList breezesToDestroy = new ArrayList();
	
	private bool _breezeEnabled = true;
	/// <summary>
	/// Holds the enabled state from before a pause so resume can restore it; a second pause before
	/// a resume overwrites it with false.
	/// </summary>
	private bool _breezeEnabledBackup;
	
	private void Start()
	{
		layer = GameObject.Find(VarConstants.NGUI_BACKGROUND_BREEZE);
		layerCamera = GameObject.Find(VarConstants.NGUI_BACKGROUND_SKY);
		
		GameObject windObj = GameObject.Find(VarConstants.INGAME_WIND_CONTROLLER_NAME);
		if (windObj != null)
		{
			wind = windObj.GetComponent<WindController>();
		}
		
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.PAUSE, _HandlePause);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESUME, _HandleResume);
		Singleton<EventManager>.Instance.AddEventListener(VarConstants.BG_CLOUDS_ENABLED, _HandleBackgroundCloudsEnabledUpdate);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_REACHED, _HandleCheckpointReached);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, _HandleStartGame);
		
		// Applies the current clouds setting once at start, with no event data.
		_HandleBackgroundCloudsEnabledUpdate(null);
	}
	
	private void OnDestroy()
	{
		if (Singleton<EventManager>.Instance)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.PAUSE, _HandlePause);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESUME, _HandleResume);
			Singleton<EventManager>.Instance.RemoveEventListener(VarConstants.BG_CLOUDS_ENABLED, _HandleBackgroundCloudsEnabledUpdate);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_REACHED, _HandleCheckpointReached);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, _HandleStartGame);
		}
	}
	
	private void _HandlePause (EventData e)
	{
		_breezeEnabledBackup = _breezeEnabled;
		_breezeEnabled = false;
	}
	
	private void _HandleResume (EventData e)
	{
		_breezeEnabled = _breezeEnabledBackup;
	}
	
	private void _HandleBackgroundCloudsEnabledUpdate (EventData e)
	{
		if (Singleton<VarManager>.Instance.GetVar<bool>(VarConstants.BG_CLOUDS_ENABLED))
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
			//Cleanup
			foreach (GameObject breeze in breezes)
			{
				Destroy(breeze);
			}
			
			breezes.Clear();
			breezesToDestroy.Clear();
		}
	}
	
	private void _HandleCheckpointReached (EventData e)
	{
		// Breezes re-enable at the first checkpoint reached at a level at or above
		// checkpointStartWind; START_GAME turns them off until then.
		if (!_breezeEnabled && Singleton<VarManager>.Instance.GetVar<int>(VarConstants.LEVEL) >= Singleton<SettingsManager>.Instance.checkpointStartWind)
		{
			_breezeEnabled = true;
		}
	}
	
	private void _HandleStartGame (EventData e)
	{
		_breezeEnabled = false;
	}
	
	private void Update()
	{
		// Breezes queued by _HandleBreezeComplete are removed and destroyed here, before the
		// enabled check, so they go even while paused.
		foreach (GameObject breezeToDestroy in breezesToDestroy)
		{
			breezes.Remove(breezeToDestroy);
			Destroy(breezeToDestroy);
		}
		
		breezesToDestroy.Clear();
		
		if (_breezeEnabled == false)
		{
			return;
		}
		
		if (Singleton<VarManager>.Instance.GetVar<bool>(VarConstants.INGAME_KATANA_INVUNERABLE))
		{
			return;
		}
		
		//random breeze
		float windFase = 0.01f;
		if (wind != null)
		{
			windFase = wind.windfase;
		}
		
		// The integer roll is 0 to 249, tested against 10 times windFase. The default 0.01 gives a
		// threshold of 0.1, so only roll 0 spawns (1 in 250). A windFase of 1 lets rolls 0 to 9
		// spawn, 4 percent per frame.
		if (UnityEngine.Random.Range(0, 250) < 500 * 0.02f * windFase)
		{
			GameObject breeze = Singleton<ResourceManager>.Instance.InstantiateByName(VarConstants.BACKGROUND_PARTICLE_BREEZE);
			breeze.transform.parent = layer.transform;
			float scale = UnityEngine.Random.Range(2.5f, 3f);
			breeze.transform.localScale = new Vector3(scale, scale, scale);
			
			Camera cam = layerCamera.camera;
			// Random point anywhere on the sky camera's screen, converted to world space.
			Vector3 breezePos = cam.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(0, cam.pixelRect.x + cam.pixelWidth), UnityEngine.Random.Range(0, cam.pixelRect.y + cam.pixelHeight), cam.nearClipPlane));
			breeze.transform.position = breezePos;
			
			tk2dSpriteAnimator breezeAnim = breeze.GetComponent<tk2dSpriteAnimator>();
			breezeAnim.AnimationCompleted = _HandleBreezeComplete;
			
			breezes.Add(breeze);
		}
	}
	
	void _HandleBreezeComplete (tk2dSpriteAnimator target, tk2dSpriteAnimationClip clip)
	{
		// Destruction waits for the next Update rather than happening inside the animator's
		// callback.
		target.AnimationCompleted = null;
		breezesToDestroy.Add(target.gameObject);
	}
}

/*
 * Runs a special tower level that keeps sending hero birds across the tower. PlayStartAnimation
 * pauses brick spawning, shows an info panel, and has iTween move a warning sign for 15 seconds
 * after a 3 second delay. When the move completes, _EndMoveOut spawns the first bird, raises
 * OnAnimationEnd, removes the panel and sign and resumes spawning. Each _GenerateBird schedules
 * the next call, so birds keep coming until ExitState cancels the pending invoke and tears down
 * the spawned birds; END_GAME also runs _EndMoveOut.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using App.Definitions;
using G;

public class SpecialTowerObstacleBird : SpecialTowerLevel
{
	private const float kDefaultHeroBirdGenerateOffsetY = 5f;
	private const float kHeroBirdFlyTime = 15f;
	
	private float mLeftPosX;
	private GameObject mHeroBirdWarning;
	private GameObject mHeroBirdInfo;
	private List<GameObject> mGenedBirds = new List<GameObject>();
	
	private int mLevelMultiplier = -1;
	
	public SpecialTowerObstacleBird()
	{
	}
	
	public override void EnterState(int levelMultiplier)
	{
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, OnEnded);
		
		mLevelMultiplier = levelMultiplier;
		
		// A screen x of -10 is just past the left edge, and birds spawn at this world x.
		mLeftPosX = GameObject.Find("UICenterCamera").GetComponent<Camera>().ScreenToWorldPoint(new Vector3(-10,0)).x;
	}
	
	public override void ExitState()
	{
		// Cancelling the pending _GenerateBird stops its self-rescheduling chain before the birds
		// already out are destroyed.
		CancelInvoke("_GenerateBird");
		_DestroyEnemyObjects();
		
		Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, OnEnded);
	}
	
	public override void PlayStartAnimation()
	{
		Singleton<BrickManager>.Instance.PauseSpawn();
		
		mHeroBirdInfo = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.kHeroBirdInfoPanelPath, Vector3.zero, GameObject.Find(ResourceConfig.kUICenterPath));
		mHeroBirdInfo.GetComponent<DangerController>().SetGameObject(TowerLevelManager.Instance.GetCharacter(), null);
		mHeroBirdInfo.transform.localPosition = new Vector3(256, 685);
		mHeroBirdInfo.transform.localScale = new Vector3(1,1,1);
		
		mHeroBirdWarning = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.kHeroBirdWarningPath, Vector3.zero, GameObject.Find(ResourceConfig.kNWarpsPath));
		mHeroBirdWarning.transform.localEulerAngles = new Vector3(0, 0, -45);
		
		// The sign starts at x -20, 5 units above the current distance.
		float offsetY = Singleton<VarManager>.Instance.GetVar<float>(VarConfig.ACTUAL_DISTANCE) + kDefaultHeroBirdGenerateOffsetY;
		mHeroBirdWarning.transform.position = new Vector3(-20, offsetY, 1);
		
		Hashtable hashArgs = new Hashtable();
		hashArgs.Add("looptype", "none");
		hashArgs.Add("time", kHeroBirdFlyTime);
		hashArgs.Add("delay", 3f);
		hashArgs.Add("easetype", iTween.EaseType.linear);
		hashArgs.Add("oncomplete", "_EndMoveOut");		
		// oncompletetarget makes iTween call _EndMoveOut on this object instead of on the moving
		// sign.
		hashArgs.Add("oncompletetarget", this.gameObject);
		
		iTween.MoveTo(mHeroBirdWarning, hashArgs);
	}
	
	private void _EndMoveOut()
	{
		_GenerateBird();
		
		_AnimationEnd();
		
		if (mHeroBirdInfo != null)
		{
			GameObject.Destroy(mHeroBirdInfo);
			mHeroBirdInfo = null;
		}
		
		if (mHeroBirdWarning != null)
		{
			GameObject.Destroy(mHeroBirdWarning);
			mHeroBirdWarning = null;
		}
		
		Singleton<BrickManager>.Instance.ResumeSpawn();
	}
	
	void _ContinueNextAnimation()
	{
		// The interval is mLevelMultiplier * K + J; for example, a multiplier of 2 with K of 1.5
		// and J of 4 gives 7 seconds.
		float subsequentWaveGenerateInterval = mLevelMultiplier * Singleton<SettingsManager>.Instance.specialTowerLevelBirdParameterK + Singleton<SettingsManager>.Instance.specialTowerLevelBirdParameterJ;
		Invoke ("_GenerateBird", subsequentWaveGenerateInterval);
	}
	
	void _DestroyEnemyObjects()
	{
		foreach (GameObject bird in mGenedBirds)
		{
			if(bird != null)
			{
				bird.GetComponent<BirdController>().InitDestroy();
			}
		}
		mGenedBirds.Clear();
	}
	
	void _GenerateBird()
	{
		// A bird spawns only outside the reward stage and during play; otherwise existing birds
		// are cleared, and the next wave is still scheduled below.
		if (!Singleton<RewardStage>.Instance.inStage && Singleton<StateManager>.Instance.state == StateManager.GAME_PLAY)
		{
			float offsetY = Singleton<VarManager>.Instance.GetVar<float>(VarConfig.ACTUAL_DISTANCE) + kDefaultHeroBirdGenerateOffsetY;
			
			GameObject heroBird = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.kHeroBirdPath, new Vector3(mLeftPosX, offsetY, 5.1f), null);
			
			GameObject heroBirdWarningEffect = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.kHeroBirdWarningEffectPath, heroBird.transform.position, null);
			
			// The bird is tracked so that _DestroyEnemyObjects can call InitDestroy on it later.
			mGenedBirds.Add(heroBird);
		}
		else
		{
			_DestroyEnemyObjects();
		}
		
		_ContinueNextAnimation();
	}
	
	
	void OnEnded(EventData data)
	{
		_EndMoveOut();
	}
}

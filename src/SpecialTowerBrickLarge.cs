/*
 * Runs a special tower level that enlarges each brick as it spawns while the level is active.
 * EnterState subscribes to BRICK_SPAWNED and enlarges any brick already present; ExitState
 * unsubscribes, puts the current brick back to STICKING at unit scale and removes the talk panel.
 * PlayStartAnimation pauses spawning and opens a speak panel after 1 second. That panel schedules
 * three lightning casts and then _BlockEnemy, which blocks the enemy, resumes spawning and raises
 * OnAnimationEnd through the base class.
 */
using UnityEngine;
using App.Definitions;
using G;

public class SpecialTowerBrickLarge : SpecialTowerLevel
{
    /// <summary>
    /// These hold the lightning pair from the latest cast; each CreateLightning call replaces them,
    /// and OnFinishCompleted destroys whatever they hold at that moment.
    /// </summary>
    GameObject lightningMain;
    GameObject lightningSub;
	/// <summary>
	/// The speak panel created by _OpenTalk, removed by the first cast or by ExitState.
	/// </summary>
	GameObject mCounterTalk;

    public SpecialTowerBrickLarge()
    {
    }

    public override void EnterState(int levelMultiplier)
    {
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, OnBrickSpawned);

        // A brick already on screen when the level starts is enlarged too, because the event only
        // covers later spawns.
        if (Singleton<BrickManager>.Instance.currentBrick != null)
        {
            OnBrickSpawned(Singleton<BrickManager>.Instance.currentBrick);
        }
    }

    public override void ExitState()
    {
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, OnBrickSpawned);

        if (Singleton<BrickManager>.Instance.currentBrick != null)
        {
            // The brick left on screen is set to STICKING and given unit scale.
            Singleton<BrickManager>.Instance.currentBrick.ChangeState(BrickState.STICKING, null);
            Singleton<BrickManager>.Instance.currentBrick.gameObject.transform.localScale = new Vector3(1,1,1);
        }

        DestroyTalk();
    }

    /// <summary>
    /// The event overload ignores its payload and reads the current brick from BrickManager.
    /// </summary>
    void OnBrickSpawned(EventData data)
    {
        OnBrickSpawned(Singleton<BrickManager>.Instance.currentBrick);
    }

    void OnBrickSpawned(Brick newBrick)
    {
        if (newBrick == null)
        {
            return;
        }

        newBrick.Enlarge();
    }

    public override void PlayStartAnimation()
    {
        Singleton<EnemyManager>.Instance.TriggerEnemyForSpecialTower(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_LARGE_BRICK);
        Singleton<BrickManager>.Instance.PauseSpawn();
        // Invoke looks the method up by its string name, so renaming _OpenTalk would stop this
        // call from reaching it.
        Invoke("_OpenTalk", 1);
    }

    void DestroyTalk()
    {
        if (mCounterTalk != null)
        {
            GameObject.Destroy(mCounterTalk);
            mCounterTalk = null;
        }
    }

    private void _OpenTalk()
    {
        mCounterTalk = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.prefab_SpecialTowerSpeakPanel, Vector3.zero, GameObject.Find("UICenter"));

        Camera cameraNGUI = GameObject.Find("UICenterCamera").GetComponent<Camera>();
        Camera cameraUI = GameObject.Find("UICamera").GetComponent<Camera>();
        Vector3 temp = Vector3.zero;
        temp = cameraNGUI.WorldToScreenPoint(temp);
        temp = cameraUI.ScreenToWorldPoint(temp);

        // The panel sits at a fixed local offset under UICenter.
        mCounterTalk.transform.localPosition = new Vector3(-180, 80, 0);
        mCounterTalk.transform.localScale = new Vector3(1,1,1);

        mCounterTalk.transform.FindChild("NameText").GetComponent<UILabel>().text = Singleton<LanguageManager>.Instance.GetById(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_LARGE_TALK_TITLE);
        mCounterTalk.transform.FindChild("SceneText").GetComponent<UILabel>().text = Singleton<LanguageManager>.Instance.GetById(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_LARGE_TALK_LINE1);
        mCounterTalk.transform.FindChild("ManText").GetComponent<UILabel>().text = Singleton<LanguageManager>.Instance.GetById(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_LARGE_TALK_LINE2);

		float timeToCast = 2f;
        // Casts fire 2, 2.5 and 3 seconds after the panel opens, which is 3, 3.5 and 4 seconds
        // after PlayStartAnimation.
        for (int i = 0; i < 3; i++)
        {
            Invoke("_PlayCastAnimation", timeToCast + i * 0.5f);
        }

		// The sequence ends 3 seconds after the panel opens, that is, 4 seconds after
		// PlayStartAnimation.
		Invoke("_BlockEnemy", 3f);
    }

    private void _PlayCastAnimation()
    {
		// Only the first cast finds a panel to destroy; later casts see mCounterTalk already null.
		DestroyTalk();
		CreateLightning();
        GameObject instance = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.prefab_NEBoom, Singleton<EnemyManager>.Instance.currentEnemy.enemyPosition, null);
        tk2dSpriteAnimator anim = instance.GetComponent<tk2dSpriteAnimator>();
        // Each boom effect removes itself and the currently referenced lightning when its clip
        // finishes.
        anim.AnimationCompleted = OnFinishCompleted;
        anim.Play();
    }

    void OnFinishCompleted(tk2dSpriteAnimator anim, tk2dSpriteAnimationClip clip)
    {
        // The callback is cleared before the effect object is destroyed, and each lightning object
        // is destroyed only if it is still referenced.
        anim.AnimationCompleted = null;
        GameObject.Destroy(anim.gameObject);

        if(lightningMain != null)
        {
            GameObject.Destroy(lightningMain);
            lightningMain = null;
        }

        if(lightningSub != null)
        {
            GameObject.Destroy(lightningSub);
            lightningSub = null;
        }
    }

    private void _BlockEnemy()
	{
        // Resuming spawn undoes the PauseSpawn from PlayStartAnimation, and _AnimationEnd then
        // notifies OnAnimationEnd listeners such as the level manager.
        Singleton<EnemyManager>.Instance.BlockEnermy();
        Singleton<BrickManager>.Instance.ResumeSpawn();
        _AnimationEnd();
    }

	void CreateLightning()
	{
		// Both bolts spawn at z 6, and their start is set only if NE_CloudControl exists;
		// otherwise start keeps the Lightning component's own value.
		lightningMain = Singleton<ResourceManager>.Instance.InstantiateByName (ResourceConfig.prefab_NE_Lightning, new Vector3 (0, 0, 6), null);
		Lightning lightningMainComp = lightningMain.GetComponent<Lightning> ();
		lightningMainComp.isMain = true;
		
		lightningSub = Singleton<ResourceManager>.Instance.InstantiateByName (ResourceConfig.prefab_NE_Lightning, new Vector3 (0, 0, 6), null);
		Lightning lightningSubComp = lightningSub.GetComponent<Lightning> ();
		lightningSubComp.isMain = false;
		
		GameObject cloudController = GameObject.Find ("NE_CloudControl");
		
		if (cloudController != null) {
			Camera uiCenterCamera = GameObject.Find("UICenterCamera").GetComponent<Camera>();
			Camera uiCenterCamera2 = GameObject.Find("UICenterCamera2").GetComponent<Camera>();
			Vector3 lightningPos = cloudController.transform.position;
			// The cloud position is mapped from UICenterCamera2's view into UICenterCamera's world
			// space through screen coordinates, so each bolt starts where the cloud appears on
			// screen.
			lightningPos = uiCenterCamera2.WorldToScreenPoint(lightningPos);
			lightningPos = uiCenterCamera.ScreenToWorldPoint(lightningPos);
			
			lightningMainComp.start = lightningPos;
			lightningSubComp.start = lightningPos;
		}
		
		// Both bolts end at the current enemy's position.
		lightningMainComp.end = Singleton<EnemyManager>.Instance.currentEnemy.enemyPosition;
		lightningSubComp.end = Singleton<EnemyManager>.Instance.currentEnemy.enemyPosition;
		
		Singleton<EventManager>.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.LIGHTNING_START, null));
	}
}

/*
 * Runs a special tower level that limits how many bricks the player may place. EnterState stores
 * the level multiplier, resets the placed-brick counter, subscribes to spawn and placement events,
 * announces the level and shows a counter under the character; ExitState undoes each of these and
 * removes the talk panel. Each placement counts the label down until the limit is reached. The
 * next spawn after that hides the counter and ends with TowerLevelManager.OnLevelUp: in infinite
 * mode with SpawnCheckpoint at least 1 this happens after a heart animation, otherwise at once
 * with a forge heart. PlayStartAnimation opens a panel naming the limit and casts lightning 2
 * seconds later; the boom clip's end blocks the enemy and resumes spawning.
 */
using UnityEngine;
using App.Definitions;
using G;
using g;
using Game.Progression;

public class SpecialTowerBrickLimit : SpecialTowerLevel
{
	GameObject lightningMain;
	GameObject lightningSub;
	GameObject neCloudController;
    GameObject mCounterTalk;
    /// <summary>
    /// Counts bricks placed since EnterState, capped at the limit by OnBrickPlaced.
    /// </summary>
    int mCounter;
    /// <summary>
    /// Set by EnterState; while it is still -1, the multiplier term in GetBrickCountLimit comes out
    /// as 0.
    /// </summary>
    int mLevelMultiplier = -1;
    UILabel mCounterLabel;
    /// <summary>
    /// Makes the limit handling in OnBrickSpawned run only once per EnterState.
    /// </summary>
    bool mHasLeveUped = false;
	/// <summary>
	/// Looked up on the first limit hit in infinite mode; while it is set, that branch creates no
	/// further heart and schedules no _BreakHeart.
	/// </summary>
	CheckpointHeartAnimator heartAnimator;

    public SpecialTowerBrickLimit()
    {
    }

    public override void EnterState(int levelMultiplier)
    {
        mLevelMultiplier = levelMultiplier;
        mCounter = 0;
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, OnBrickSpawned);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, OnBrickPlaced);
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENTER_BRICK_LIMIT_LEVEL, null));
        mHasLeveUped = false;
		CreateBrickCounter();
    }

    public override void ExitState()
    {
        mCounter = 0;
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, OnBrickSpawned);
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, OnBrickPlaced);
        mHasLeveUped = false;
		DestroyBrickCounter();
		DestroyTalk();
    }

    public override void PlayStartAnimation()
    {
        Singleton<EnemyManager>.Instance.TriggerEnemyForSpecialTower(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_BRICK_LIMIT_ENEMY);
        Singleton<BrickManager>.Instance.PauseSpawn();
        Invoke("_OpenTalk", 1);
    }

    private void _BlockEnemy()
    {
        // Casting, removing the panel and firing OnAnimationEnd happen together here, while the
        // enemy block and spawn resume wait for the boom clip to finish in OnFinishCompleted.
        _PlayCastAnimation();
		DestroyTalk();
		_AnimationEnd();
    }

    void OnBrickSpawned(EventData data)
    {
        int limit = GetBrickCountLimit();
        // This is checked on spawn, not on placement, so with a limit of 5 the first spawn after
        // the fifth placement triggers it.
        if (mCounter >= limit && !mHasLeveUped)
        {
            GameObject ui = ChildFinder.FindChildByName(TowerLevelManager.Instance.GetCharacter(), "BrickCounter");
            mCounterLabel.gameObject.SetActive(false);
            mHasLeveUped = true;

			// The animated heart path needs both conditions; any other case takes the immediate
			// forge-heart path below.
			if (Singleton<VarManager>.Instance.GetVar<int>("SpawnCheckpoint") >= 1 && Singleton<GameManager>.Instance.gameType == GameType.INFINITE)
            {
                // Floating is set on the new brick and stays set until _LevelUp clears it.
                Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().floating = true;

                if (heartAnimator == null)
                {
                    //create forge heart
                    heartAnimator = GameObject.Find(ResourceConfig.CheckpointAnimatorPath).GetComponent<CheckpointHeartAnimator>();
                    // The forged heart is built on the HeartBar child of the BrickCounter found
                    // above.
                    heartAnimator.CreateForgedHeartForBrickLimit(ui.transform.FindChild("HeartBar").gameObject);
                    Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_LIMIT, null));

                    // The heart breaks 0.6 seconds later and the level-up follows 0.6 seconds
                    // after that, so OnLevelUp runs about 1.2 seconds after the limit spawn.
                    Invoke("_BreakHeart", 0.6f);
                }
            }
            else
            {
                //create forge heart immediately
                GameObject forgeHeart = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.prefab_ForgeHeart, Vector3.zero, TowerLevelManager.Instance.GetCharacter());
                // The forge heart is placed at a fixed offset under the character.
                forgeHeart.transform.localPosition = new Vector3(-0.3f, 2.5f);

                _LevelUp();
            }
        }
    }

    void _BreakHeart()
    {
        if(heartAnimator != null)
        {
            heartAnimator.WaitToMove();
        }
        Invoke("_LevelUp", 0.6f);
    }

    void _LevelUp()
    {
        Singleton<BrickManager>.Instance.currentBrick.GetComponent<Brick>().floating = false;
        // Passes the distance climbed above the previous level's required height, for example an
        // ACTUAL_DISTANCE of 57.5 minus a previous height of 50 gives 7.5.
        TowerLevelManager.Instance.OnLevelUp(Singleton<VarManager>.Instance.GetVar<float>(VarConfig.ACTUAL_DISTANCE) - TowerLevelManager.Instance.GetPreviousHeightNeeded());
    }

    void OnBrickPlaced(EventData data)
    {
        int limit = GetBrickCountLimit();
        // Placements past the limit are ignored, so both the counter and the label stop at 0
        // remaining.
        if (mCounter < limit)
        {
            mCounter++;
            if(mCounterLabel != null)
            {
                // The label shows the bricks remaining; for example, a limit of 8 after 3
                // placements shows 5.
                mCounterLabel.text = (limit - mCounter).ToString();
            }
        }
    }

    int GetBrickCountLimit()
    {
        // The limit is max(brickLimitMin, brickLimitFactor1 + brickLimitFactor2 *
        // (mLevelMultiplier + 1)), rounded by Mathf.RoundToInt; for example, a min of 5, factor1
        // of 10, factor2 of -1 and multiplier of 2 give max(5, 7) = 7.
        float limit = Mathf.Max(Singleton<SettingsManager>.Instance.brickLimitMin, Singleton<SettingsManager>.Instance.brickLimitFactor1 + Singleton<SettingsManager>.Instance.brickLimitFactor2 * (mLevelMultiplier+1));
        return Mathf.RoundToInt(limit);
    }

    void CreateBrickCounter()
    {
        GameObject character = TowerLevelManager.Instance.GetCharacter();
        if (character == null)
        {
            return;
        }

        // Any leftover counter is removed first, but Destroy takes effect only at the end of the
        // frame.
        GameObject brickCounter = ChildFinder.FindChildByName(character, "BrickCounter");
        if (brickCounter != null)
        {
            GameObject.Destroy(brickCounter);
        }

        brickCounter = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.prefab_StageBrickCounter, Vector3.zero, character);

        if (brickCounter == null)
        {
            return;
        }

        brickCounter.transform.localScale = new Vector3(1, 1, 1);
        // The counter sits at a fixed local offset under the character.
        brickCounter.transform.localPosition = new Vector3(-5.3f, -8.3f, 0);
        GameObject brickCounterXY = ChildFinder.FindChildByName(brickCounter, "BrickCounterXY");
        if(brickCounterXY == null)
        {
            return;
        }

        // This stays unset if any lookup above fails, and in that case OnBrickPlaced skips the
        // label updates.
        mCounterLabel = brickCounterXY.GetComponent<UILabel>();

        if (mCounterLabel != null)
        {
            mCounterLabel.text = GetBrickCountLimit().ToString();
        }
    }

    void DestroyBrickCounter()
    {
        GameObject character = TowerLevelManager.Instance.GetCharacter();
        if (character != null)
        {
            GameObject brickCounter = ChildFinder.FindChildByName(character, "BrickCounter");
            if (brickCounter != null)
            {
                GameObject.Destroy(brickCounter);
                // The label reference is cleared only when a counter object was found.
                mCounterLabel = null;
            }
        }
    }

    void DestroyTalk()
    {
        if(mCounterTalk != null)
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
		mCounterTalk.transform.localPosition = new Vector3(-180, 80, 0);
		mCounterTalk.transform.localScale = new Vector3(1, 1, 1);
		// The name text is the config value itself rather than a LanguageManager lookup like the
		// two lines below.
		mCounterTalk.transform.FindChild("NameText").GetComponent<UILabel>().text = SpecialTowerConfig.SPECIAL_TOWER_LEVEL_BRICK_LIMIT_CHECKPOINT_TALK_MAN;
		mCounterTalk.transform.FindChild("SceneText").GetComponent<UILabel>().text = Singleton<LanguageManager>.Instance.GetById(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_BRICK_LIMIT_CHECKPOINT_TALK_LINE1);
		string line2 = Singleton<LanguageManager>.Instance.GetById(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_BRICK_LIMIT_CHECKPOINT_TALK_LINE2);
		// The placeholder in the second line is replaced by the current brick limit.
		line2 = line2.Replace(SpecialTowerConfig.SPECIAL_TOWER_LEVEL_BRICK_LIMIT_COUNT_STRING, GetBrickCountLimit().ToString());
		mCounterTalk.transform.FindChild("ManText").GetComponent<UILabel>().text = line2;
		// This fires 2 seconds after the panel opens, which is 3 seconds after PlayStartAnimation.
		Invoke ("_BlockEnemy", 2f);
	}	

	void CreateLightning()
	{
		lightningMain = Singleton<ResourceManager>.Instance.InstantiateByName (ResourceConfig.prefab_NE_Lightning, new Vector3 (0, 0, 6), null);
		Lightning lightningMainComp = lightningMain.GetComponent<Lightning> ();
		lightningMainComp.isMain = true;
		
		lightningSub = Singleton<ResourceManager>.Instance.InstantiateByName (ResourceConfig.prefab_NE_Lightning, new Vector3 (0, 0, 6), null);
		Lightning lightningSubComp = lightningSub.GetComponent<Lightning> ();
		lightningSubComp.isMain = false;

		// The bolts start at CheckpointCircle, and the reference is kept so OnFinishCompleted can
		// hide the checkpoint.
		neCloudController = GameObject.Find ("CheckpointCircle");
		
		if (neCloudController != null) {
			Camera uiCenterCamera = GameObject.Find("UICenterCamera").GetComponent<Camera>();
			// The position is mapped from UICenterCamera3's view into UICenterCamera's world space
			// through screen coordinates.
			Camera uiCenterCamera2 = GameObject.Find("UICenterCamera3").GetComponent<Camera>();
			Vector3 lightningPos = neCloudController.transform.position;
			lightningPos = uiCenterCamera2.WorldToScreenPoint(lightningPos);
			lightningPos = uiCenterCamera.ScreenToWorldPoint(lightningPos);
			
			lightningMainComp.start = lightningPos;
			lightningSubComp.start = lightningPos;
		}

		lightningMainComp.end = Singleton<EnemyManager>.Instance.currentEnemy.enemyPosition;
		lightningSubComp.end = Singleton<EnemyManager>.Instance.currentEnemy.enemyPosition;

		Singleton<EventManager>.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.LIGHTNING_START, null));
	}

	private void _PlayCastAnimation()
	{
		CreateLightning ();
		GameObject instance = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceConfig.prefab_NEBoom, Singleton<EnemyManager>.Instance.currentEnemy.enemyPosition, null);
		tk2dSpriteAnimator anim = instance.GetComponent<tk2dSpriteAnimator>();
		anim.AnimationCompleted = OnFinishCompleted;
		anim.Play();
	}
	
	void OnFinishCompleted(tk2dSpriteAnimator anim, tk2dSpriteAnimationClip clip)
	{
		anim.AnimationCompleted = null;
		GameObject.Destroy(anim.gameObject);
		
		// neCloudController is set by CreateLightning and may be null if the circle was absent.
		if (neCloudController != null)
		{
			neCloudController.GetComponent<Checkpoint>().HideCheckpoint();
		}
		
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

		// The enemy block and the spawn resume wait until the boom clip ends, which here is after
		// OnAnimationEnd has already fired.
		Singleton<EnemyManager>.Instance.BlockEnermy();
		Singleton<BrickManager>.Instance.ResumeSpawn();
	}
}

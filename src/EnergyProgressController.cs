/*
 * Drives the energy meter. A progress bar's pixel height follows a 0–1 progress value, a
 * star-level icon row tracks the stage level, and a virtual liquid sprite is sized directly from
 * an energy amount. Start must run before UpdateProgress, since it looks up the bar and the
 * star-level child. EnableEnergyTutorial arms an optional tutorial hand on the star button, and
 * OnEndGameForTut tears it down, reached either from END_GAME or from entering the reward stage.
 */
using UnityEngine;
using App.Definitions;
using App.Levels;
using Game.Progression;

public class EnergyProgressController : MonoBehaviour {

	//sprite height will be 338 when energy reaches the top
	private const float MAX_PROGRESS = 338;
	private const int MIN_PROGRESS_BAR_HEIGHT = 2;
	private const int STARLEVEL2_PROGRESS_BAR_HEIGHT = 92; /// pixels from the bottom where the bar should be when player enters StarLevel2
	private const int STARLEVEL3_PROGRESS_BAR_HEIGHT = 209; /// pixels from the bottom where the bar should be when player enters StarLevel3
	private const int STARLEVEL4_PROGRESS_BAR_HEIGHT = 338; /// pixels from the bottom where the bar should be when player enters StarLevel4


	public EnergyProgressButton starButton;

	public UISprite virtualLiquidSprite;
	private UISprite progressBarSprite;
	
	private EnergyStarLevel energyStarLevel;

	private TutorialHandAnimator _tutorialHand;

	void Start () {
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, OnStartGame);
		progressBarSprite = ChildFinder.FindChildByName(gameObject, ChildNames.ProgressBar).GetComponent<UISprite>();
		progressBarSprite.height = MIN_PROGRESS_BAR_HEIGHT;

		energyStarLevel = ChildFinder.FindChildByName(gameObject, NAME.ENERGY_STAR_LEVEL).GetComponent<EnergyStarLevel>();
	}

	void OnDestroy() {
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, OnStartGame);
		}
	}

	public void UpdateProgress(float progress, StageLevel level, bool isTwist = false) {
		///ensure the progress is within 0~1
		if(progress < 0) {
			progress = 0;
		} else if(progress > 1) {
			progress = 1;
		}

		///height should at least be 2 when the energy is still at zero, so the progress bar won't not be shown totally
		progressBarSprite.height = Mathf.RoundToInt(MAX_PROGRESS * progress) + MIN_PROGRESS_BAR_HEIGHT;
		if(MAX_PROGRESS < progressBarSprite.height) {
			progressBarSprite.height = (int)MAX_PROGRESS;
		}
		energyStarLevel.UpdateLevel(level);
		///ensure ProgressBar remains at a certain height when it reaches certain levels
		if(!Singleton<RewardStage>.Instance.terminating && Singleton<RewardStage>.Instance.stageLevel == StageLevel.LV1 && progressBarSprite.height < STARLEVEL2_PROGRESS_BAR_HEIGHT) {
			progressBarSprite.height = STARLEVEL2_PROGRESS_BAR_HEIGHT;
		} else if(!Singleton<RewardStage>.Instance.terminating && Singleton<RewardStage>.Instance.stageLevel == StageLevel.LV2 && progressBarSprite.height < STARLEVEL3_PROGRESS_BAR_HEIGHT) {
			progressBarSprite.height = STARLEVEL3_PROGRESS_BAR_HEIGHT;
		} else if(!Singleton<RewardStage>.Instance.terminating && Singleton<RewardStage>.Instance.stageLevel == StageLevel.LV3 && progressBarSprite.height < STARLEVEL4_PROGRESS_BAR_HEIGHT) {
			progressBarSprite.height = STARLEVEL4_PROGRESS_BAR_HEIGHT;
		}
	}
	
	private void OnStartGame(EventData e) {
		// For task games the meter's active state is left unchanged. Other games show the meter
		// only when the SHOW_ENERGY_METER preference is true.
		if(Singleton<GameManager>.Instance.gameType != GameType.TASK) {
			gameObject.SetActive(Singleton<VarManager>.Instance.GetVar<bool>(PREF.SHOW_ENERGY_METER));
		}
		virtualLiquidSprite.height = 0;
	}
	
	public void SetVirtualLiquitHeightByEnergy(float energy) {
		// This progress is energy over the level-3 threshold and is not clamped, so energy beyond
		// that threshold makes the sprite taller than 338. Half the threshold gives 169.
		float progress = energy/Singleton<SettingsManager>.Instance.rewardStageEnergyLv3;
		virtualLiquidSprite.height = (int)(MAX_PROGRESS * progress);
	}
	
	public void EnableEnergyTutorial() {
		starButton.isTutorial = true;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, OnEndGameForTut);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, OnBrickSpawnerForTut);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.REWARD_STAGE_ENTER, OnRewardStageEnterForTut);
		// The hand appears two seconds later through Invoke by name, so this string must match the
		// method's name.
		Invoke("_CreateTutorialHand", 2);
	}
	private void OnBrickSpawnerForTut(EventData e) {
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, OnBrickSpawnerForTut);
		}
		// Only the first brick spawned after arming is made floating, because the listener removes
		// itself first.
		Singleton<BrickManager>.Instance.currentBrick.floating = true;
	}
	
	private void _CreateTutorialHand() {
		_tutorialHand = Singleton<ResourceManager>.Instance.InstantiateByName(PATH.TUTORIAL_HAND, Vector3.zero, starButton.gameObject).GetComponent<TutorialHandAnimator>();
		_tutorialHand.transform.localPosition = new Vector3(-70, -70);
		_tutorialHand.SetLeftTop();
		_tutorialHand.Play();
	}
	
	private void OnRewardStageEnterForTut(EventData e) {
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.REWARD_STAGE_ENTER, OnRewardStageEnterForTut);
		}
		OnEndGameForTut(null);
	}
	
	private void OnEndGameForTut(EventData e) {
		starButton.isTutorial = false;
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, OnEndGameForTut);
		}
		// The hand is created only two seconds after arming, so ending sooner finds it still null.
		if(_tutorialHand != null) {
			Destroy(_tutorialHand.gameObject);
		}
	}

}

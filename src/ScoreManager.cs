/*
 * Accumulates the round's score in the shared VN_TotalScore variable, driven by game events.
 * Scoring is deferred: each BRICK_SPAWNED scores the brick spawned before it and then starts
 * tracking the new one. That score uses the multiplier chosen when the brick was placed and the
 * extra width measured when it collided. Combo counts and the world-level bonus also live in
 * VarManager. END_GAME adds a height score, UpdateMaxScore compares the total to the stored best,
 * and each change announced under VN_TotalScore pulses the score panel.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Commands;
using Game.Progression;

public class ScoreManager : Singleton<ScoreManager> {
	private const float OXYGEN_PENALTY_THRESHOLD_START = 0.3f;
	/// <summary>
	/// Fraction at or above which an extra-width distance rounds up instead of down in
	/// _GetWidthExRangeOfBrick.
	/// </summary>
	private const float OXYGEN_PENALTY_THRESHOLD_STOP = 0.4f;
	private const float BASE_MULTIPLIER = 1f;

	/// <summary>
	/// Each summed world level adds this much to the bonus multiplier, on top of BASE_MULTIPLIER.
	/// </summary>
	private const float BONUS_STEP = 0.5f;

	/// <summary>
	/// Highest tower height seen at a spawn; a brick's rise is measured from it.
	/// </summary>
	private float mHeightScore = 0;
	/// <summary>
	/// The brick awaiting scoring; only placement and collision events about this brick change its
	/// multiplier and extra width.
	/// </summary>
	private Brick mLastBrick = null;
	private float mBrickScoreMultiplier = 1;
	/// <summary>
	/// Extra-width points for the tracked brick, cleared on every spawn.
	/// </summary>
	private int mExWidthScore = 0;

	private GameObject mBonusLabel;
	private GameObject mScorePanel;
	
	private Camera mCamera;

	/// <summary>
	/// Kept across spawns; AddScoreForBrick reads it to decide whether a brick without rise keeps
	/// the combo.
	/// </summary>
	private ExtraWidthResult mExWidthResult = null;
	
	void Start()
	{
		// The panel and label may be missing, and the camera is only looked up when the panel
		// exists.
		mScorePanel = Singleton<SceneManager>.Instance.GetObject(CCC.SCENE_NULL_SCORE_PANEL);
		mBonusLabel = GameObject.Find(CCC.SCENE_BONUS_LABEL);
		if (mScorePanel != null) {
			mCamera = NGUITools.FindCameraForLayer(mScorePanel.layer);
		}
		// Resetting before listening sets the variables to zero and the bonus before START_GAME
		// arrives.
		_Reset ();
		
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.START_GAME,
		                                                   _StartGame);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.BRICK_SPAWNED,
		                                                  _BrickSpawned);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.BRICK_PLACED,
		                                                   _BrickPlaced);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.BRICK_COLLIDED,
		                                                   _BrickCollided);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.PAUSE, 
		                                                   _Pause);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.RESUME, 
		                                                   _Resume);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.END_GAME, 
		                                                   _UpdateHeightScore);
		Singleton<EventManager>.Instance.AddEventListener (CCC.VN_TotalScore,
		                                                   _UpdateTotalScore);
	}
	
	void OnDestroy()
	{
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.START_GAME, 
			                                                      _StartGame);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.BRICK_SPAWNED,
			                                                     _BrickSpawned);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.BRICK_PLACED, 
			                                                      _BrickPlaced);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.BRICK_COLLIDED,
			                                                      _BrickCollided);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.PAUSE, 
			                                                      _Pause);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.RESUME,
			                                                      _Resume);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.END_GAME, 
			                                                      _UpdateHeightScore);
			Singleton<EventManager>.Instance.RemoveEventListener (CCC.VN_TotalScore,
			                                                      _UpdateTotalScore);
		}
	}

	/**
	 * return whether the level reaches new last level
	 */
	public bool UpdateMaxScore() {
		// A new record needs a strictly greater value; an equal value leaves VN_BestScore and
		// VN_NewRecord untouched. Level info is saved and posted either way.
		bool ret = false;
		var roundScore = Singleton<VarManager>.Instance.GetVar<int>(CCC.VN_TotalScore);
		var bestScore = Singleton<VarManager>.Instance.GetVar<int>(CCC.VN_BestScore);
		
		if (bestScore < roundScore) {
			Singleton<VarManager>.Instance.SetVar<int>(CCC.VN_BestScore, roundScore);
			Singleton<VarManager>.Instance.SetVar<bool>(CCC.VN_NewRecord, true);

			Singleton<LogUtil>.Instance.SaveNewMaxScoreInfo ();
			Singleton<HttpBusiness>.Instance.PostNewMaxScoreInfo ();
			Singleton<SettingsManager>.Instance.SetMyRankScore();
			ret = true;
		}

		Singleton<LogUtil>.Instance.SaveLevelInfo (true, ret, false);
		Singleton<HttpBusiness>.Instance.PostLevelInfo();
		return ret;
	}

	private void _Reset() {
		mHeightScore = 0;
		mLastBrick = null;
		// Starts from the normal multiplier; _BrickPlaced replaces it for the tracked brick.
		mBrickScoreMultiplier = Singleton<SettingsManager>.Instance.normalBrickScoreMultiplier;
		mExWidthScore = 0;
		
		Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_TotalScore, 0);
		Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_ComboCount, 0);
		Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_MaxComboCount, 0);

		UpdateBonus ();
	}

	public void UpdateBonus() {

		int worldLevel = Singleton<WorldManager>.Instance.sumOfWorldLevel;
		NELogger.TagLog (CCC.PH_COYOTE_SCORE_MANAGER_POINT_LOG, worldLevel.ToString());
		// The bonus is worldLevel × 0.5 + 1, so a summed world level of 4 gives 3.
		Singleton<VarManager>.Instance.SetVar<float> (CCC.VN_BonusMultiplier, worldLevel * BONUS_STEP + BASE_MULTIPLIER);
	}
	
	/************************************ Score ***********************************/

	public void AddScoreForBrick(Brick target, bool isForce = false) {
		// Task games earn no brick score, and the first spawn after a reset passes a null brick.
		if (target == null
		    || Singleton<GameManager>.Instance.gameType == GameType.TASK
		    ) {
			return;
		}

		float tmpWidth = Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight);
		// Rise is measured against the high-mark from the previous spawn and rounded: 7.6 against
		// 6.0 gives 2.
		int widthRise = Mathf.RoundToInt(tmpWidth - mHeightScore);

		float comboMultiplier = 1.0f;
		int comboCount = Singleton<VarManager>.Instance.GetVar<int> (CCC.VN_ComboCount);
		
		// A forced score ends the combo and measures extra width from the brick directly instead
		// of waiting for a collision event.
		if(isForce) {
			Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_ComboCount, 0);
			ExtraWidthResult exWResult = _GetWidthExRangeOfBrick(target);
			mExWidthScore = Mathf.RoundToInt (exWResult.exWidth() * Singleton<SettingsManager>.Instance.exWidthMultiplier);
		} else if (widthRise > 0) {
			comboCount ++;
			Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_ComboCount, comboCount);
			Singleton<RewardStage>.Instance.AddEnergyForCombo (comboCount);
			comboMultiplier = getComboMultiplier (widthRise, comboCount);
			if (Singleton<VarManager>.Instance.GetVar<int> (CCC.VN_MaxComboCount) < comboCount) {
				Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_MaxComboCount, comboCount);
			}

		} else if (mExWidthResult == null || mExWidthResult.exWidth() <= 0) {
			Singleton<VarManager>.Instance.SetVar<int> (CCC.VN_ComboCount, 0);
		}
		
		// Extra width and combo are scored from the same base, and comboMultiplier stays 1 without
		// rise, so a brick with no rise and no extra width still earns one base amount.
		int normalScore = Mathf.RoundToInt(Singleton<SettingsManager>.Instance.scorePerBrick * mBrickScoreMultiplier * mExWidthScore);
		int comboScore = Mathf.RoundToInt(Singleton<SettingsManager>.Instance.scorePerBrick * mBrickScoreMultiplier * comboMultiplier);
		
		int destinationScore = normalScore + comboScore;
		// Base 10, multiplier 1, 2 extra-width points and no rise give 20 + 10 = 30, and a bonus
		// of 1.5 makes 45.
		destinationScore = Mathf.RoundToInt (destinationScore * Singleton<VarManager>.Instance.GetVar<float>(CCC.VN_BonusMultiplier));
		_AddScore (destinationScore);

	}

	public void AddScoreForMagicCast() {
		_AddScore(Singleton<SettingsManager>.Instance.scoreForMagicCast);
	}

	public void AddScoreForEnemyObstruct() {
		_AddScore(Singleton<SettingsManager>.Instance.scoreForEnemyObstruct);
	}

	public void AddScoreForTowerLevelAchieved(int achievedLevel) {
		// Score is checkpoint base × level × (addition + (buildings − 1) × increment). With three
		// buildings, 10 × 2 × (1 + 2 × 0.5) = 40; with one building the increment drops out.
		int score = Mathf.RoundToInt(Singleton<SettingsManager>.Instance.scorePerBrickForCheckpoint
			* achievedLevel
			* ( Singleton<SettingsManager>.Instance.coinCheckpointAddition 
			   + ( Singleton<VarManager>.Instance.GetVar<int>(CCC.VN_BuildingCount) - 1 ) 
			   * Singleton<SettingsManager>.Instance.coinCheckpointAdditionInc ));

		_AddScore (score);
	}

	public void AddScoreForZappedEnemy() {
		_AddScore(Singleton<SettingsManager>.Instance.scoreForZappedEnemy);
	}

	/************************************ Private ***********************************/

	private float _GetMultiplierWith(Brick target) {
		float normalOne = Singleton<SettingsManager>.Instance.normalBrickScoreMultiplier;
		// Non-golden bricks, a null stateData and levels other than 0 to 3 all fall back to the
		// normal multiplier.
		if (target.state == CCC.GOLDEN_BRICK_STATE) {
			LevelData data = (LevelData)target.stateData;
			if (data != null) {
				switch (data.level) {
				case 0: // Golden Oxygen
					return Singleton<SettingsManager>.Instance.goldenBrickScoreMultiplier;
				case 1: // Emerald Oxygen
					return Singleton<SettingsManager>.Instance.eneraldScoreMultiplier;
				case 2: // Sapphire Oxygen
					return Singleton<SettingsManager>.Instance.saphierScoreMultiplier;
				case 3: // Ruby Oxygen
					return Singleton<SettingsManager>.Instance.rubyScoreMultiplier;
				}
			}
		}
		return normalOne;
	}

	// multiplier
	private float getComboMultiplier(int leapLength, int comboCount) {
		// The result is 1 + comboMultiplier × clamp(comboCount + comboCorrection, 0, comboMax) ×
		// rise. With 0.1, max 5, correction −1, a third combo and a rise of 2, that is 1 + 0.1 × 2
		// × 2 = 1.4.
		return 1 + (Singleton<SettingsManager>.Instance.comboMultiplier 
			* Mathf.Min (Singleton<SettingsManager>.Instance.comboMax, 
			             Mathf.Max (0, comboCount + Singleton<SettingsManager>.Instance.comboCorrection)) 
		    		* leapLength);
	}

	private void _UpdateHeightScore(EventData e) {
		// Height is rounded to a whole number first and the scaled value is then rounded up: 12.6
		// becomes 13, and a multiplier of 1.5 adds 20.
		float newHeight = Mathf.RoundToInt(Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight));
		
		_AddScore(Mathf.CeilToInt(Singleton<SettingsManager>.Instance.heightScoreMultiplier * newHeight));
	}
	
	private void _StartGame(EventData e) {
		_Reset ();
		if (mBonusLabel != null) {
			mBonusLabel.SetActive(false);
		}
	}
	
	private void _BrickSpawned(EventData e) {
		// The previous brick is scored before the high-mark rises and the extra width is cleared;
		// in the other order its rise would read as zero and its extra-width points would be lost.
		AddScoreForBrick (mLastBrick);
		mLastBrick = (Brick)e.data;
		
		if (mHeightScore < Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight)) {
			mHeightScore = Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight);
		}

		mExWidthScore = 0;
	}
	
	private void _Pause(EventData e) {
		if (mBonusLabel != null) {
			mBonusLabel.SetActive (false);
		}
	}
	
	private void _Resume(EventData e) {
		// The bonus label reappears only when resuming into the in-game or void state.
		if (Singleton<StateManager>.Instance.state == CCC.ST_INGAME
		    || Singleton<StateManager>.Instance.state == CCC.ST_INTHEVOID
		    ) {
			if (mBonusLabel != null) {
				mBonusLabel.SetActive (true);
			}
		}
	}
	
	private void _BrickPlaced(EventData e) {
		Brick target = (Brick)e.data;
		// Events for any brick other than the tracked one are ignored.
		if (target != null && target == mLastBrick) {
			mBrickScoreMultiplier = _GetMultiplierWith(target);
		}
	}
	
	private void _BrickCollided(EventData e) {
		Brick target = (Brick)e.data;
		if (target != null && target == mLastBrick) {
			mExWidthResult = _GetWidthExRangeOfBrick(target);

			// Energy is granted at collision time, apart from the points paid at the next spawn.
			Singleton<RewardStage>.Instance.AddEnergyForWidthEx(mExWidthResult.exWidth());
			mExWidthScore = Mathf.RoundToInt(mExWidthResult.exWidth() * Singleton<SettingsManager>.Instance.exWidthMultiplier);

			// Only one floating "+n" is shown: the left amount if the brick reaches past the range
			// on the left, otherwise the right amount.
			if (mExWidthResult.leftDiff > 0) {
				GradientNumberPanel gnp = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_GradientNumberPanel).GetComponent<GradientNumberPanel>();
				
				int wExPoint = mExWidthResult.leftDiff;
				
				gnp.numberLabel.text = "+" + wExPoint.ToString();
				gnp.numberLabel.fontSize = 30;
				gnp.liveTime = 2;
				
				gnp.gameObject.transform.position = new Vector3(target.GetRealLeft(), target.transform.position.y, target.transform.position.z - 1);
			} else if (mExWidthResult.rightDiff > 0) {
				GradientNumberPanel gnp = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_GradientNumberPanel).GetComponent<GradientNumberPanel>();
				
				int wExPoint = mExWidthResult.rightDiff;
				
				gnp.numberLabel.text = "+" + wExPoint.ToString();
				gnp.numberLabel.fontSize = 30;
				gnp.liveTime = 2;
				
				gnp.gameObject.transform.position = new Vector3(target.GetRealRight () + 2, target.transform.position.y, target.transform.position.z - 1);
			}
		}
	}
	
	private ExtraWidthResult _GetWidthExRangeOfBrick(Brick target) {
		BrickManager.WidthRange wRange = Singleton<BrickManager>.Instance.GetWidthExRangeForBrick(target);
		// Each edge is pushed out by 1 − colliderSize before it is compared with the range.
		float brickLeft = target.GetRealLeft () - (1 - Singleton<SettingsManager>.Instance.colliderSize);
		float brickRight = target.GetRealRight () + (1 - Singleton<SettingsManager>.Instance.colliderSize);
		
		// A positive difference means the brick reaches past the range on that side.
		float leftDiff = wRange.from - brickLeft;
		float rightDiff = brickRight - wRange.Max;
		
		int leftNew = Mathf.FloorToInt (leftDiff);
		int rightNew = Mathf.FloorToInt (rightDiff);
		// Values round down unless the fraction reaches 0.4: 1.45 becomes 2, 1.3 becomes 1 and
		// −0.5 becomes 0. Negatives are then clamped to 0.
		if (leftDiff - leftNew >= OXYGEN_PENALTY_THRESHOLD_STOP) {
			leftNew = Mathf.CeilToInt(leftDiff);
		}
		if (rightDiff - rightNew >= OXYGEN_PENALTY_THRESHOLD_STOP) {
			rightNew = Mathf.CeilToInt(rightDiff);
		}
		
		return new ExtraWidthResult {
			leftDiff = leftNew > 0 ? leftNew : 0,
			rightDiff = rightNew > 0 ? rightNew : 0,
		};
	}

	/// <summary>
	/// Spawns one star per extra-width unit on each side. Each star with an anime component starts
	/// 0.3 later than the previous one, and the right-side stars continue the delay after the left
	/// ones.
	/// </summary>
	private void _ShowExWidth(ExtraWidthResult result, Brick target) {
		float delay = 0.0F;
		
		for (int i = 0; i < result.leftDiff; i++) {
			Vector3 starPos = new Vector3(target.GetRealLeft(), target.transform.position.y, target.transform.position.z - 1);
			GameObject gameObj = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_ExpandWidthStars, starPos, null);
			ExtraWidthStarAnime anim = gameObj.GetComponent<ExtraWidthStarAnime> ();
			if (anim != null) {
				anim.PlayWithDelay(delay, mScorePanel, mCamera);
				delay += 0.3f;
			}
		}

		for (int i = 0; i < result.rightDiff; i++) {
			Vector3 starPos = new Vector3(target.GetRealRight(), target.transform.position.y, target.transform.position.z - 1);
			GameObject gameObj = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_ExpandWidthStars, starPos, null);
			ExtraWidthStarAnime anim = gameObj.GetComponent<ExtraWidthStarAnime> ();
			if (anim != null) {
				anim.PlayWithDelay(delay, mScorePanel, mCamera);
				delay += 0.3f;
			}
		}
	}

	public void AddScoreForBeyondBuilding(int score) {
		if (Singleton<GameManager>.Instance.gameType == GameType.TASK) {
			return;
		}
		_AddScore (score);
	}
	
	/// <summary>
	/// All score changes go through the shared variable, so anything reading VN_TotalScore sees the
	/// running total.
	/// </summary>
	private void _AddScore(int change) {
		Singleton<VarManager>.Instance.AddToVar<int> (CCC.VN_TotalScore, change);
	}
	
	private void _UpdateTotalScore(EventData e) {
		_PlayScoreAnime();
	}
	
	private void _PlayScoreAnime () {
		if (mScorePanel == null) {
			return;
		}
		
		// Stopping running tweens first restarts the pulse when scores arrive in quick succession.
		iTween.Stop (mScorePanel);
		
		Hashtable hs = new Hashtable();
		hs.Add (CCC.P_Time, 0.2f);
		hs.Add (CCC.P_X, 1.1f);
		hs.Add (CCC.P_Y, 1.1f);
		hs.Add (CCC.P_EaseType, iTween.EaseType.easeOutExpo);
		// The completion callback, named by CCC.CB_ScoreAnimeFinished, is sent to this object.
		hs.Add (CCC.P_OnCompleteTarget, gameObject);
		hs.Add (CCC.P_OnComplete, CCC.CB_ScoreAnimeFinished);
		iTween.ScaleTo (mScorePanel, hs);
	}
	
	private void _ScoreAnimeFinished() {
		// Returns the panel to scale 1 with the same duration and easing as the pulse.
		Hashtable hs = new Hashtable();
		hs.Add (CCC.P_Time, 0.2f);
		hs.Add (CCC.P_X, 1f);
		hs.Add (CCC.P_Y, 1f);
		hs.Add (CCC.P_EaseType, iTween.EaseType.easeOutExpo);
		iTween.ScaleTo (mScorePanel, hs);
	}

	/************************************ Class ***********************************/
	public class ExtraWidthResult {
		public int leftDiff;
		public int rightDiff;

		/// <summary>
		/// Total extra width across both sides.
		/// </summary>
		public int exWidth() {
			return leftDiff + rightDiff;
		}
	}
}

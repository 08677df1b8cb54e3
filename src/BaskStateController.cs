using UnityEngine;
using System;
using System.Collections;
using App.Definitions;
using G;
using g;
using GameData;
using Game.Progression;

public class BaskStateController : BaseStateController
{
		// FIELDS
		private const int CHARACTER_X_POSITION = 850;

		private GameObject _baskUI;
		private GameObject _rateUI;										// Instantiated Rate UI prefab
		private UILabel _scoreLabel;                // Label that shows the player's score
		private bool _sharePopupOpen;
		private bool _screenshotSaved;
		private FloatingCharacterPositioner _floatingCharacter;
		private GameObject _cameraFlash;


		// METHODS
    /// <summary>
    /// Initialize with the given string to switch to.
    /// </summary>
    public override void Enable (string prevState, object param = null)
		{
			//Send reset score
			EventManager.Instance.DispatchEvent( new GameEvent(GameEvent.END_GAME) );
			EventManager.Instance.DispatchEvent( new GameEvent(GameEvent.NORMAL_GAME_ENDED) );
			EventManager.Instance.AddEventListener(GameEvent.NEXT, _HandleNextRequest);
			EventManager.Instance.AddEventListener(MenuEvent.SHARE_REQUEST, _HandleShareRequest);

			// To stop flashing icons
			_zoomCamera.gameOver();

			_floatingCharacter = (FloatingCharacterPositioner)GameObject.FindObjectOfType(typeof(FloatingCharacterPositioner));

			// Instantiate score and best score UI elements
			_baskUI = ResourceManager.Instance.InstantiateByName(Constant._BASK_UI_PREFAB);
			_baskUI.transform.parent = GameObject.Find(Constant._PARENT_ANCHOR).transform;
			_baskUI.transform.localPosition = new Vector3(-CHARACTER_X_POSITION,0,0);
			_baskUI.transform.localScale = new Vector3(1, 1, 1);
#if !UNITY_WEBPLAYER
			ChildFinder.AddFontChanger(_baskUI);
#endif

			// TOTAL COUNT SHOW
			GameObject _totalCount = ChildFinder.FindChildByName(_baskUI, Constant._TOTAL_COUNT);
			_totalCount.GetComponent<UILabel>().text = LanguageManager.Gets(Constant._TOTAL_GRIEFS) + Constant._COLON + Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH) + Constant._COUNT + Singleton<VarManager>.Instance.GetVar<float>(Constant._TOTAL_HEIGHT) + Constant._COUNT;
			_totalCount.GetComponent<UILabel>().overflowMethod = UILabel.Overflow.ResizeFreely;
			_totalCount.transform.position = new Vector3(_totalCount.transform.position.x,_totalCount.transform.position.y-0.05f,_totalCount.transform.position.z);

			_scoreLabel = ChildFinder.FindChildByName(_baskUI, Constant._SCORE_VALUE).GetComponent<UILabel>();
			_scoreLabel.effectStyle = UILabel.Effect.Outline;
			_scoreLabel.effectDistance = new Vector2(2, 2);
			_scoreLabel.effectColor = new Color(1, 1, 1);
			_scoreLabel.gradientTop = new Color(0f,0f,0f);
			_scoreLabel.gradientBottom = new Color(0f,0f,0f);

			_sharePopupOpen = false;
			_screenshotSaved = false;

			if(Singleton<VarManager>.Instance.GetVar<int>(Constant._EPIC_SCORE) > 0 ) {
				GameObject _epicSliderUI = ChildFinder.FindChildByName(_baskUI, Constant._EPIC_SLIDER_UI);
				if(!_epicSliderUI.activeSelf) {
					_epicSliderUI.SetActive(true);
				}
			}

			// LOG TO NELOGGER THE NET CHANGE IN GOLD
			// EPIC SCORE -> PATTY COUNT
			// GOLD -> POINTS
			Singleton<LogUtil>.Instance.SaveGoldChangeInfo (Constant._PLAY, Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH), Singleton<VarManager>.Instance.GetVar<int>(Constant._POINTS));
      Singleton<HttpBusiness>.Instance.PostGoldChangeInfo();

			// SETUP MESSAGES BASED ON GAME TYPE
			if (GameManager.Instance.gameType == GameType.TIME_LIMIT)
			{
				UILabel _longestChokingLabel = ChildFinder.FindChildByName(_baskUI, Constant._TOPMESSAGE_LABEL).GetComponent<UILabel>();
				if (!_longestChokingLabel.gameObject.activeSelf) {
					_longestChokingLabel.gameObject.SetActive(true);
				}

				string longestSecond = (int)(10*Singleton<VarManager>.Instance.GetVar<float>(Constant._TIME_LIMIT_VALUE)) + Constant._COUNT;

				ChildFinder.FindChildByName(_baskUI, Constant._BEST_VALUE).SetActive(false);

				_longestChokingLabel.text = longestSecond;
				_totalCount.GetComponent<UILabel>().text = LanguageManager.Gets(Constant._TOTAL_GRIEFS) + Constant._COLON + Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH) + Constant._COUNT;

				//INITIALIZE CHARACTER AND SCORE OFF FRAME
				_MoveUIElement(ChildFinder.FindChildByName(_baskUI, Constant._SCORE_FRAME_PARENT), CHARACTER_X_POSITION, 0);

				Singleton<AudioManager>.Instance.PlayMusic(Constant._AUDIO_BASK_MUSIC, 1.0f);

				GameObject _newLayout = ChildFinder.FindChildByName(_baskUI, Constant._BEST_PARENT);
				if(_newLayout!=null) {
					UnityEngine.Object.Destroy(_newLayout);
				}
      }
			else if (GameManager.Instance.gameType == GameType.TASK)
			{
				UILabel _taskLabel = ChildFinder.FindChildByName(_baskUI, Constant._TOPMESSAGE_LABEL).GetComponent<UILabel>();
				if(!_taskLabel.gameObject.activeSelf){
					_taskLabel.gameObject.SetActive(true);
				}
				Singleton<TaskManager>.Instance.TaskEndMsg(_taskLabel);

				ChildFinder.FindChildByName(_baskUI, Constant._BEST_VALUE).SetActive(false);

				//INITIALIZE CHARACTER AND SCORE OFF FRAME
				_MoveUIElement(ChildFinder.FindChildByName(_baskUI, Constant._SCORE_FRAME_PARENT), CHARACTER_X_POSITION, 0);
				Singleton<AudioManager>.Instance.PlayMusic(Constant._AUDIO_BASK_MUSIC, 1.0f);
      }
			else if (GameManager.Instance.gameType == GameType.PVP)
			{
				_totalCount.GetComponent<UILabel>().text = LanguageManager.Gets(Constant._TOTAL_GRIEFS) + Constant._COLON + Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH) + Constant._COUNT;

				//BATTLE RANK LABEL UPDATE

				if (Singleton<PvpManager>.Instance.GameHallDate.Party.Offline)
				{
					int rank = 4; // NOT FINISH
					UILabel _rankLabel = ChildFinder.FindChildByName(_baskUI, Constant._PVP_RESULT_LABEL).GetComponent<UILabel>();
					_rankLabel.gameObject.SetActive(true);
					_rankLabel.text = LanguageManager.Gets(Constant._RANK + rank.ToString());

					if (Singleton<PvpManager>.Instance.Type == MatchMode.Random)
					{
						UILabel _rewardMessageLanel = ChildFinder.FindChildByName(_baskUI, Constant._RANDOM_PVP_REWARD_LABEL).GetComponent<UILabel>();
						_rewardMessageLanel.gameObject.SetActive(true);
						_rewardMessageLanel.text = LanguageManager.Gets(Constant._REWARD_MESSAGE1);

						UILabel _rewardValueLabel = ChildFinder.FindChildByName(_baskUI, Constant._REWARD_VALUE).GetComponent<UILabel>();
						_rewardValueLabel.gameObject.SetActive(true);
						_rewardValueLabel.text = Constant._MULTIPLE_SYMBOL + 1000.ToString();

						UISprite gold_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN).GetComponent<UISprite>();
						gold_coin.gameObject.SetActive(true);
						UISprite silver_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN + Constant._IMAGE_COIN_APPEND).GetComponent<UISprite>();
						silver_coin.gameObject.SetActive(false);
					}
					else
					{
						UILabel _rewardMessageLanel = ChildFinder.FindChildByName(_baskUI, Constant._RANDOM_PVP_REWARD_LABEL).GetComponent<UILabel>();
						_rewardMessageLanel.gameObject.SetActive(false);

						UILabel _rewardValueLabel = ChildFinder.FindChildByName(_baskUI, Constant._REWARD_VALUE).GetComponent<UILabel>();
						_rewardValueLabel.gameObject.SetActive(false);

						UISprite gold_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN).GetComponent<UISprite>();
						gold_coin.gameObject.SetActive(false);
						UISprite silver_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN + Constant._IMAGE_COIN_APPEND).GetComponent<UISprite>();
						silver_coin.gameObject.SetActive(false);
					}

					GameObject _othersGameObject = ChildFinder.FindChildByName(_baskUI, Constant._PVP_PARENT);
					_othersGameObject.SetActive(false);
				}
				else
				{
					int rank = Singleton<PvpManager>.Instance.GameHallDate.Party.GetRank(Singleton<PvpManager>.Instance.GameHallDate.Party.Own.Id);
					PvpReward reward = Singleton<PvpManager>.Instance.GameHallDate.Party.GetReward(Singleton<PvpManager>.Instance.GameHallDate.Party.Own.Id);

					UILabel _rankLabel = ChildFinder.FindChildByName(_baskUI, Constant._PVP_RESULT_LABEL).GetComponent<UILabel>();
					_rankLabel.gameObject.SetActive(true);
					_rankLabel.text = LanguageManager.Gets(Constant._RANK + rank.ToString());

					if (Singleton<PvpManager>.Instance.Type == MatchMode.Random && !Singleton<PvpManager>.Instance.GameHallDate.Party.NotComplete)
					{
						UILabel _rewardMessageLanel = ChildFinder.FindChildByName(_baskUI, Constant._RANDOM_PVP_REWARD_LABEL).GetComponent<UILabel>();
						_rewardMessageLanel.gameObject.SetActive(true);
						_rewardMessageLanel.text = LanguageManager.Gets(Constant._REWARD_MESSAGE1);

						UILabel _rewardValueLabel = ChildFinder.FindChildByName(_baskUI, Constant._REWARD_VALUE).GetComponent<UILabel>();
						_rewardValueLabel.gameObject.SetActive(true);
						_rewardValueLabel.text = Constant._MULTIPLE_SYMBOL + reward.Count.ToString();

						UISprite gold_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN).GetComponent<UISprite>();
						gold_coin.gameObject.SetActive((reward.Name == Constant._POINTS));
						UISprite silver_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN + Constant._IMAGE_COIN_APPEND).GetComponent<UISprite>();
						silver_coin.gameObject.SetActive((reward.Name == Constant._EPIC_SCORE));
					}
					else
					{
						UILabel _rewardMessageLanel = ChildFinder.FindChildByName(_baskUI, Constant._RANDOM_PVP_REWARD_LABEL).GetComponent<UILabel>();
						_rewardMessageLanel.gameObject.SetActive(false);

						UISprite gold_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN).GetComponent<UISprite>();
						gold_coin.gameObject.SetActive(false);
						UISprite silver_coin = ChildFinder.FindChildByName(_baskUI, Constant._IMAGE_COIN + Constant._IMAGE_COIN_APPEND).GetComponent<UISprite>();
						silver_coin.gameObject.SetActive(false);
          }

					GameObject _othersGameObject = ChildFinder.FindChildByName(_baskUI, Constant._PVP_PARENT);
					_othersGameObject.SetActive(true);

					int otherIndex = 0;
					int index = 1;
					for (; otherIndex < Singleton<PvpManager>.Instance.GameHallDate.Party.Other.Count; otherIndex++) {
						GameObject _Other_PVP_UI = ChildFinder.FindChildByName(_othersGameObject, Constant._OTHER_PVP_UI + index.ToString());
						_Other_PVP_UI.SetActive(true);

						UILabel _Other_Name_Label = ChildFinder.FindChildByName(_othersGameObject, Constant._OTHER_PVP_UI + index.ToString() + Constant._OTHER_PVP_UI_NAME_APPEND).GetComponent<UILabel>();
						_Other_Name_Label.text = Singleton<PvpManager>.Instance.GameHallDate.Party.Other[otherIndex].Name;

						UILabel _Other_Height_Label = ChildFinder.FindChildByName(_othersGameObject, Constant._OTHER_PVP_UI + index.ToString() + Constant._OTHER_PVP_UI_HEIGHT_APPEND).GetComponent<UILabel>();
						_Other_Height_Label.text = Mathf.Clamp((float)Singleton<PvpManager>.Instance.GameHallDate.Party.Other[otherIndex].Height, 0, PvpManager.LimitHeight).ToString(Constant._PVP_UI_FLOAT_FORMART) + Constant._HEIGHT_UNIT;

						UITexture _Other_Icon = ChildFinder.FindChildByName(_othersGameObject, Constant._OTHER_PVP_UI + index.ToString() + Constant._OTHER_PVP_UI_NAME_ICON_APPEND).GetComponent<UITexture>();
						_Other_Icon.mainTexture = Singleton<PvpManager>.Instance.GameHallDate.Party.Other[otherIndex].Icon;

						UISprite _Other_Ranking_Label = ChildFinder.FindChildByName(_othersGameObject, Constant._OTHER_PVP_UI + index.ToString() + Constant._OTHER_PVP_UI_NAME_RANKING_APPEND).GetComponent<UISprite>();
						_Other_Ranking_Label.spriteName = Constant._OTHER_PVP_UI_RANK + Singleton<PvpManager>.Instance.GameHallDate.Party.Other[otherIndex].Rank.ToString();

						index++;
					}
				}

				GameObject _newLayout = ChildFinder.FindChildByName(_baskUI, Constant._BEST_PARENT);
				if(_newLayout!=null) {
					UnityEngine.Object.Destroy(_newLayout);
				}

				ChildFinder.FindChildByName(_baskUI, Constant._BEST_VALUE).SetActive(false);

				//INITIALIZE CHARACTER AND SCORE OFF FRAME
				_MoveUIElement(ChildFinder.FindChildByName(_baskUI, Constant._SCORE_FRAME_PARENT), CHARACTER_X_POSITION, 0);

				Singleton<AudioManager>.Instance.PlayMusic(Constant._AUDIO_BASK_MUSIC, 1.0f);
      }
      else
      {
        Invoke(Constant._START_SEQUENCE, 0.75f);
      }

			// TOP Rate IMAGE PLACE HOLDER
			_rateUI = ResourceManager.Instance.InstantiateByName(Constant._RATE_UI_PREFAB);
			_rateUI.transform.parent = GameObject.Find(Constant._PARENT_ANCHOR).transform;
			_rateUI.transform.localPosition = new Vector3(-CHARACTER_X_POSITION,-300,0);
			_rateUI.transform.localScale = new Vector3(1, 1, 1);

			// TOP Rate IMAGE BODY USED TWEEN
			_MoveUIElement(_rateUI, CHARACTER_X_POSITION+200, 0);

    }

		/// <summary>
		/// Handle all the end of game admin.
		/// </summary>
		private void _StartEndSequence()
		{
			_MoveUIElement(ChildFinder.FindChildByName(_baskUI, Constant._SCORE_FRAME_PARENT), CHARACTER_X_POSITION, 0);

			EventManager.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.SHOW_DRIFTING_MESSAGE));

			Hashtable tweenParams = new Hashtable();
			tweenParams.Add("from", 0);
			tweenParams.Add("to", Singleton<VarManager>.Instance.GetVar<int>(Constant._SCORE));
			tweenParams.Add("time", 1);
			tweenParams.Add("delay", 0.3f);
			tweenParams.Add("onupdatetarget", gameObject);
			tweenParams.Add("onupdate", Constant._ON_SCORE_TWEEN_UPDATE );
			tweenParams.Add("onstarttarget", gameObject);
			tweenParams.Add("onstart", Constant._ON_SCORE_TWEEN_START);
			tweenParams.Add("oncompletetarget", gameObject);
			tweenParams.Add("oncomplete", Constant._ON_SCORE_TWEEN_COMPLETE);

			iTween.ValueTo(gameObject, tweenParams);

			// START UP CHARACTERS
			_CharacterWave();

			// SCORE MANAGER UPDATE MAX SCORE
			if( Singleton<ScoreManager>.Instance.UpdateMaxScore() ) {
				Invoke(Constant._SHOW_NEW_SCORE, 1.6f);
			}
		}

		/// <summary>
		/// Animate the brand new player score.
		/// </summary>
		private void _ShowNewScore()
		{
			UISprite _sprite = ChildFinder.FindChildByName(_baskUI, Constant._EPIC_SCORE_NEW_LABEL).GetComponent<UISprite>();
			_sprite.enabled = true;
			_sprite.transform.localScale = new Vector3(8, 8, 1);

			Hashtable scaleParams = new Hashtable();
			scaleParams.Add("time", 0.25f);
			scaleParams.Add("ignoretimescale", true);
			scaleParams.Add("islocal", false);
			scaleParams.Add("easetype", iTween.EaseType.easeInCirc);
			scaleParams.Add("scale", new Vector3(.5f, .5f, 1f));
			scaleParams.Add("oncompletetarget", gameObject);
			scaleParams.Add("oncomplete", Constant._ON_COMPLETE_METAL_ANIM);
			iTween.ScaleTo(_sprite.gameObject, scaleParams);
		}

		/// <summary>
		/// Animate new score break when coin animation is complete.
		/// </summary>
		private void _OnCompleteMetalAnim()
		{
			ParticleSystem _ps = ChildFinder.FindChildByName(_baskUI, Constant._NEW_SCORE_STAR_PARTICLE).GetComponent<ParticleSystem>();
			_ps.Play();

			UISprite _sprite = ChildFinder.FindChildByName(_baskUI, Constant._NEW_SCORE_BREAK).GetComponent<UISprite>();
			_sprite.enabled = true;
		}

		/// <summary>
		/// Make the character wave and schedule the next wave.
		/// </summary>
		private void _CharacterWave()
		{
			if (_floatingCharacter)
		    {
				CharacterAnimator _characterAnimator = _floatingCharacter.gameObject.GetComponent<CharacterAnimator>();
				_characterAnimator.Wave();
			}

			Invoke(Constant._CHARACTER_WAVE1 , UnityEngine.Random.Range(6, 9));
		}

    /// <summary>
    /// Callback for when the score tween starts.
    /// </summary>
    private void _ScoreTweenStartCallBack()
    {
      EventManager.Instance.DispatchEvent( new CastStartEvent(CastStartEvent.START_SCORE_LOOP) );
    }

    /// <summary>
    /// Callback for tweening to ordinary score.
    /// </summary>
    /// <param name="scoreVal">The score value at the updated time.</param>
    private void _ScoreTweenUpdateCallBack(int scoreVal)
    {
      _scoreLabel.text = scoreVal.ToString();
    }

    /// <summary>
    /// Callback for when the score adding tween is complete.
    /// </summary>
    private void _ScoreTweenCompleteCallBack()
    {
      EventManager.Instance.DispatchEvent( new CastStartEvent(CastStartEvent.STOP_SCORE_LOOP) );

			ParticleSystem _effect = ChildFinder.FindChildByName(_baskUI, Constant._SCORE_OUTLINE_LOOP_PARTICLE).GetComponent<ParticleSystem>();
			_effect.Play();
      Singleton<AudioManager>.Instance.PlayMusic(Constant._AUDIO_BASK_MUSIC, 1.0f);
    }

		/// <summary>
		/// Tear down and clean up all objects.
		/// </summary>
    public override void Disable(string nextState)
    {
    	if(Singleton<EventManager>.exists) {
				EventManager.Instance.RemoveEventListener(GameEvent.NEXT, _HandleNextRequest);
				EventManager.Instance.RemoveEventListener(MenuEvent.SHARE_REQUEST, _HandleShareRequest);
				EventManager.Instance.RemoveEventListener(OpenRequestEvent.CLOSED, _HandlePopupClosed);
				EventManager.Instance.RemoveEventListener(GameEvent.CURTAIN_CLOSED, _HandlePlayTransitionCurtainClosed);
    	}

      if(_floatingCharacter) {
        _floatingCharacter = null;
      }

		if (_baskUI != null) {
			UnityEngine.Object.Destroy(_baskUI);
			_baskUI = null;
		}

		if (_rateUI != null) {
			UnityEngine.Object.Destroy(_rateUI);
			_rateUI = null;
		}

    	//Remove share camera flash
			if (_cameraFlash != null) {
				UnityEngine.Object.Destroy(_cameraFlash);
				_cameraFlash = null;
			}

			if(Singleton<ScreenshotManager>.exists) {
				Singleton<ScreenshotManager>.Instance.CleanUpScreenshot();
			}

      CancelInvoke();
    }

    /// <summary>
    /// Next button tapped.
    /// </summary>
    private void _HandleNextRequest(EventData inEvent)
		{
			if (_sharePopupOpen) {
				return;
			}

			// Register event listener for play transition curtain close
			EventManager.Instance.AddEventListener(GameEvent.CURTAIN_CLOSED, _HandlePlayTransitionCurtainClosed);
			// Start the curtain closing and go back to the main menu
			EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.CLOSE_CURTAIN));

			NELogger.TagLog("UserActions", "Continue");
		}

		/// <summary>
		/// Close transition curtain played back to main menu.
		/// </summary>
		/// <param name="inEvent">The curtain close event. </param>
		private void _HandlePlayTransitionCurtainClosed(EventData inEvent)
		{
			// Remove event listener now we got our event
			EventManager.Instance.RemoveEventListener(GameEvent.CURTAIN_CLOSED, _HandlePlayTransitionCurtainClosed);

			_Reset();

			// Fire reset event to re-init props (order matters)
			EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.RESET_GAME));

      if (GameManager.Instance.gameType == GameType.INFINITE) {
        if(Singleton<SettingsManager>.Instance.firstShareToday) {
          Singleton<SettingsManager>.Instance.firstShareToday = false;
          Singleton<PopupManager>.Instance.openPopup( Constant._POPUP_BASK_GET_POINTS, false );
        }

        if(Singleton<MissionManager>.Instance.hasMissionsToFinish) {
          Singleton<StateManager>.Instance.state = Constant._MISSION_STATE;
        } else {
          EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.BACK_MAIN));
          Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
        }
      }
      else
      {
				if (GameManager.Instance.gameType == GameType.TASK){
					Singleton<TaskManager>.Instance.CheckForRating();
				}else if (GameManager.Instance.gameType == GameType.PVP && Singleton<PvpManager>.Instance.GameHallDate.Party.Own.Rank == 1) {
					int dayCnt = 5;
					Singleton<RatingsManager>.Instance.CheckForRating(Singleton<LanguageManager>.Instance.GetById(Constant._PVP_RATEMESSAGE1), Singleton<LanguageManager>.Instance.GetById(Constant._PVP_RATEMESSAGE2), dayCnt);
				}
        EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.BACK_MAIN));
        Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
        GameManager.Instance.gameType = GameType.MAIN;
      }
		}

		/// <summary>
		/// Share tapped so start share process.
		/// </summary>
		private void _TakeScreenshot(System.Action<string> onScreenshotSaved)
		{
      if(_floatingCharacter) {
        CharacterAnimator _characterAnimator = _floatingCharacter.gameObject.GetComponent<CharacterAnimator>();
        _characterAnimator.Wave();
      }

			// Listen for screenshot saved event
			Singleton<ScreenshotManager>.Instance.screenshotSaved += onScreenshotSaved;

			Singleton<ScreenshotManager>.Instance.TakeScreenshot(string.Empty);
		}

		/// <summary>
		/// We have the image being saved so set the listener state to true and try to open the share
		/// popup, after a short delay to let the camera view animate up.
		/// </summary>
		/// <param name="filePath"></param>
		private void _OnScreenshotSaved(string filePath)
		{
			Singleton<ScreenshotManager>.Instance.screenshotSaved -= _OnScreenshotSaved;
			_screenshotSaved = true;

			// Show flash effect each time picture taken
			_CreateFlashEffect();

			// Delay a bit so the animation to top finishes first
			Invoke(Constant._OPEN_SHARE_POPUP, 0.8f);
		}

		/// <summary>
		/// Share button tapped so attempt to show display share options.
		/// </summary>
		/// <param name="inEvent">The input event.</param>
		private void _HandleShareRequest(EventData inEvent)
		{
			if (Singleton<StateManager>.Instance.state != Constant._BASK_STATE)
			{
				return;
			}

			// Toggle opening of menu
			if (!_sharePopupOpen) {
				_sharePopupOpen = true;

				if(_screenshotSaved) {
					_OnScreenshotSaved(Singleton<ScreenshotManager>.Instance.screenshotFilePath);
				} else {
					_TakeScreenshot(_OnScreenshotSaved);
				}
			}
		}

		/// <summary>
		/// Opens the share popup.
		/// </summary>
		private void _OpenSharePopup()
		{
			EventManager.Instance.AddEventListener(OpenRequestEvent.CLOSED, _HandlePopupClosed);
			Singleton<PopupManager>.Instance.openPopup( Constant._POPUP_SHARE, false );

			CancelInvoke(Constant._CHARACTER_WAVE1);
		}

		/// <summary>
		/// Creates the flash effect.
		/// </summary>
		private void _CreateFlashEffect()
		{
			GameObject _gameCanvas = GameObject.Find(Constant._GAME_CANVAS);
			_cameraFlash = ResourceManager.Instance.InstantiateByName(Constant._CAMERA_FLASH_PREFAB, Vector3.zero, _gameCanvas);
			EventManager.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PHOTO_FLASH));
		}

		/// <summary>
		/// Handles the popup closed.
		/// </summary>
		/// <param name="inEvent">The popup closed event.</param>
		private void _HandlePopupClosed(EventData inEvent)
		{
			_sharePopupOpen = false;
			EventManager.Instance.RemoveEventListener(OpenRequestEvent.CLOSED, _HandlePopupClosed);

			if(Singleton<PopupManager>.Instance.openPopupCount == 0)
			{
				Invoke(Constant._CHARACTER_WAVE1 , UnityEngine.Random.Range(3, 7));
			}
		}
}

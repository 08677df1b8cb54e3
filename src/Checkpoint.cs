/*
 * Draws a row of line sprites across the screen width. On a movement-start event it tweens the row
 * to the starting height and shows a drifting level message with a coin counter, plus sun rays at
 * one level. Awake creates the sprites that Start, layout and colour resets depend on, and Start
 * registers the handlers that OnDestroy removes. _originalColor holds the level colour,
 * _afterLightningColor the colour a revive restores, and _totalColor the opaque colour the lines
 * rest at. Lightning tweens lightningTweenValue, whose setter repaints every line. iTween
 * callbacks are passed as method-name strings and run on this GameObject.
 */
using System;
using System.Collections;
using UnityEngine;
using App.Definitions;
using Strings;

public class Checkpoint : MonoBehaviour
{
	/// <summary>
	/// Horizontal world distance between neighbouring lines in _layoutSprites; the first line sits
	/// half of this in from the left screen edge.
	/// </summary>
	private const float kLineSpacing = 1.2f;
	/// <summary>
	/// World Y the checkpoint is moved to on every colour reset: at Start, on RESET_GAME and on
	/// GAME_OVER.
	/// </summary>
	private const float kStartY = -2f;
	/// <summary>
	/// Added to the stored starting Y by the parameterless _HandleMovementStart, so the lines are
	/// laid out this far above it.
	/// </summary>
	private const float kLightningBumpHeight = 20f;
	/// <summary>
	/// Stagger in seconds between successive lines, used by both the hide tween and the sideways
	/// move.
	/// </summary>
	private const float kLineInterval = 0.08f;
	private const float kLineFadeInTime = 1f;
	private const int kSkyFadingColorSwitchVarId = 3;

	/// <summary>
	/// Counts moves toward a new height since the last RESET_GAME, which sets it back to zero.
	/// </summary>
	[HideInInspector]
	public int checkpointCount;

	/// <summary>
	/// Untyped list of tk2dSprite lines: index 0 is the sprite measured in Awake and parent of the
	/// heart animator, followed by _checkpointLineCount more.
	/// </summary>
	private ArrayList _checkpointLines;
	private CheckpointHeartAnimator _checkpointHeart;
	private Color _totalColor;
	private Color _originalColor;
	private Color _afterLightningColor;
	private DriftingMessagePanel _checkpointMessage;
	private GameObject _lightSunRays;
	private Camera _cam;
	/// <summary>
	/// Overwritten in Awake from the screen width; the list always holds one sprite more than this
	/// count.
	/// </summary>
	private int _checkpointLineCount = 19;
	/// <summary>
	/// Blend weight for _UpdateColor: 1 shows _totalColor and 0 shows the fixed flash colour.
	/// </summary>
	private float _lightningTweenValue = 1f;
	/// <summary>
	/// Cleared only while _HandleRevive runs, so a revive moves the line without creating a level
	/// message.
	/// </summary>
	private bool _isChangeable = true;

	public CheckpointHeartAnimator heartAnimator
	{
		get { return _checkpointHeart; }
	}

	public float lightningTweenValue
	{
		get
		{
			return _lightningTweenValue;
		}
		// Repaints on every assignment, so each iTween value update shows in the same frame.
		set
		{
			_lightningTweenValue = value;
			_UpdateColor();
		}
	}

	private void OnDestroy()
	{
		// Removes the same handler and event pairs Start added, but only while the EventManager
		// singleton still exists, then destroys the message panel and sun rays this object
		// created.
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(VarId.GetStartingY(), _HandleMovementStart);
			Singleton<EventManager>.Instance.RemoveEventListener(CastEventType.DARK_CLOUDS, _HandleLightningStrike);
			Singleton<EventManager>.Instance.RemoveEventListener(VarId.BRICK_LIMIT_OUTSTANDING_FORGOTTEN, _HandleBrickOutstandingForgotten);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_MSG_MOVE_OUT, _HandleLevelMessageMoveOut);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _HandleResetGame);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _HandleResetColor);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.GAME_OVER, _HandleGameOver);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.COLOR_CHANGE, _HandleTowerColorChanged);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.REVIVE_COMPLETE, _HandleRevive);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.ENTER_BRICK_LIMIT_LEVEL, _HandleBrickLimitCrossed);
		}
		if (_checkpointMessage != null)
		{
			Destroy(_checkpointMessage.gameObject);
		}
		if (_lightSunRays != null)
		{
			Destroy(_lightSunRays);
		}
	}

	private void Awake()
	{
		_cam = GameObject.Find(TransformPath.CAMERA_INGAME).GetComponent<Camera>();
		_checkpointLines = new ArrayList();

		// register sprite
		tk2dSprite firstSprite = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpLine, transform.position, gameObject).GetComponent<tk2dSprite>();
		// Projects the sprite's bounds size as if it were a world point; its screen X minus half
		// the screen width is taken as the sprite's half width in pixels.
		Vector3 lineEndInScreenPosition = _cam.WorldToScreenPoint(firstSprite.GetBounds().size);
		float firstSpriteHalfWidth = lineEndInScreenPosition.x - (float)(Screen.width * 0.5);
		// Example: on a 1080-pixel-wide screen a projected X of 600 gives 60, so round(1080 / 60)
		// + 1 = 19 further sprites, 20 lines in all.
		_checkpointLineCount = Mathf.RoundToInt((float)Screen.width / firstSpriteHalfWidth) + 1;
		_checkpointLines.Add(firstSprite);

		for (int i = 0; i < _checkpointLineCount; i++)
		{
			tk2dSprite sprite = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpLine, transform.position, gameObject).GetComponent<tk2dSprite>();
			_checkpointLines.Add(sprite);
		}
		_heartCheck();
	}

	private void Start()
	{
		Singleton<EventManager>.Instance.AddEventListener(VarId.GetStartingY(), _HandleMovementStart);
		Singleton<EventManager>.Instance.AddEventListener(CastEventType.DARK_CLOUDS, _HandleLightningStrike);
		Singleton<EventManager>.Instance.AddEventListener(VarId.BRICK_LIMIT_OUTSTANDING_FORGOTTEN, _HandleBrickOutstandingForgotten);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_MSG_MOVE_OUT, _HandleLevelMessageMoveOut);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _HandleResetGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _HandleResetColor);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.GAME_OVER, _HandleGameOver);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.COLOR_CHANGE, _HandleTowerColorChanged);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.REVIVE_COMPLETE, _HandleRevive);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.ENTER_BRICK_LIMIT_LEVEL, _HandleBrickLimitCrossed);

		_originalColor = Singleton<ColorManager>.Instance.GetColorForLevel(0, ColorMap.CHECKPOINTCOLOR);
		_totalColor = _originalColor;
		// Paints the lines, moves the checkpoint to kStartY and lays the lines out with the
		// level-0 colour just loaded.
		_HandleResetColor(null);
	}

	private void _heartCheck()
	{
		if (Singleton<VarManager>.Instance.GetVar<int>(VarId.BRICK_LIMIT_OUTSTANDING_FORGOTTEN) > 0 && _checkpointHeart == null)
		{
			_checkpointHeart = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpHeartAnimator, transform.position, ((tk2dSprite)_checkpointLines[0]).gameObject).GetComponent<CheckpointHeartAnimator>();
		}
	}

	private void _layoutSprites()
	{
		// Lines take the checkpoint's current Y and Z, so callers must set the checkpoint's Y
		// before calling this.
		Vector3 position = transform.position;
		var cameraTransform = _cam.ScreenToWorldPoint(Vector3.zero);
		// Starts at the world X of the in-game camera's bottom-left screen corner; a left edge at
		// X = -10 gives lines at -9.4, -8.2, -7.0 and so on.
		float x = cameraTransform.x + Checkpoint.kLineSpacing / 2;

		foreach (tk2dSprite sprite in _checkpointLines)
		{
			position.x = x;
			var go = sprite.gameObject;
			go.transform.position = position;
			x += kLineSpacing;
		}

		if (_checkpointHeart != null)
		{
			var position2 = ((tk2dSprite)_checkpointLines[0]).gameObject.transform.position;
			_checkpointHeart.transform.position = position2;
		}
	}

	private void _HandleBrickOutstandingForgotten(EventData evt)
	{
		// Repeats the heart check when the value changes, so the heart can appear after Awake.
		_heartCheck();
	}

	private void _HandleResetGame(EventData evt)
	{
		// RESET_GAME also runs _HandleResetColor, which moves the checkpoint to kStartY; this
		// handler instead snaps it to the stored starting Y unless an active tutorial has
		// checkpoints disabled.
		checkpointCount = 0;
		if (!Singleton<TutorialsManager>.Instance.hasActiveTutorial || Singleton<TutorialsManager>.Instance.currentTutorial.checkpointsEnabled)
		{
			var p = transform.position;
			p.y = Singleton<VarManager>.Instance.GetVar<float>(VarId.GetStartingY());
			transform.position = p;
		}
	}

	private void _HandleResetColor(EventData evt)
	{
		// Compares against the previous _originalColor, before the reload below replaces it.
		if (_afterLightningColor != _originalColor)
		{
			_afterLightningColor = Singleton<ColorManager>.Instance.GetColorForLevel(0, ColorMap.CHECKPOINTCOLOR);
		}

		// reset all the checkpoint colors
		_originalColor = Singleton<ColorManager>.Instance.GetColorForLevel(0, ColorMap.CHECKPOINTCOLOR);
		_totalColor = _originalColor;
		// Forced opaque so lines faded by _DecreaseLineAlpha become fully visible again.
		_totalColor.a = 1;

		// Stops the tweens on the checkpoint and on every line so that none overwrite the reset
		// afterwards.
		iTween.Stop(gameObject);
		var p = transform.position;
		p.y = Checkpoint.kStartY;
		transform.position = p;
		foreach (tk2dSprite tileSprite in _checkpointLines)
		{
			iTween.Stop(tileSprite.gameObject);
			tileSprite.color = _totalColor;
		}

		// Runs after the Y change so the lines take the kStartY height.
		_layoutSprites();

		if (_checkpointMessage != null)
		{
			Destroy(_checkpointMessage.gameObject);
			_checkpointMessage = null;
		}

		if (_lightSunRays != null)
		{
			Destroy(_lightSunRays);
		}
	}

	private void _HandleGameOver(EventData evt)
	{
		// Game over applies the same full visual reset.
		_HandleResetColor(null);
	}

	private void _HandleRevive(EventData evt)
	{
		// _afterLightningColor becomes the level colour again. The EventData overload is chosen
		// because null cannot bind to float, so the line rises, sun rays may toggle, and the
		// cleared flag stops a new message.
		_isChangeable = false;
		_originalColor = _afterLightningColor;
		_HandleMovementStart(null);
		_isChangeable = true;
	}

	private void _HandleBrickLimitCrossed(EventData evt)
	{
		Camera cam = GameObject.Find(TransformPath.CAMERA_MAIN).GetComponent<Camera>();
		// Screen Y is three quarters of the screen height, e.g. 1440 on a 1920-pixel-high screen,
		// converted to world Y with the main camera.
		Vector3 checkpointScreenPosition = new Vector3(0, Screen.height * 3f / 4f);
		Vector3 checkpointWorldPosition = cam.ScreenToWorldPoint(checkpointScreenPosition);

		float checkpointworldY = checkpointWorldPosition.y;
		// Calls the float overload directly, skipping the play-state check, the message and the
		// sun rays.
		_HandleMovementStart(checkpointworldY);
	}

	public void HideCheckpoint()
	{
		_HideCheckpointLines();
	}

	// Checkpoint Lines Effects

	private void _HideCheckpointLines()
	{
		Hashtable lineDownMoveTweener;
		for (int i = 0; i < _checkpointLines.Count; i++)
		{
			tk2dSprite thisLine = _checkpointLines[i] as tk2dSprite;

			float bufferTime = Mathf.Abs(i - Mathf.Floor(_checkpointLineCount * 0.5f)) * kLineInterval;

			var lineDownPosition = thisLine.transform.position;
			lineDownPosition.y -= 50;
			lineDownMoveTweener = new Hashtable();
			lineDownMoveTweener.Add(AnimationKey.TIME, 2f);
			lineDownMoveTweener.Add(AnimationKey.DELAY, bufferTime);
			lineDownMoveTweener.Add(AnimationKey.POSITION, lineDownPosition);
			lineDownMoveTweener.Add(AnimationKey.EASE_TYPE, iTween.ato.linear);
			// On each update the alpha callback receives this line, so the line fades as it drops
			// 50 units over 2 seconds.
			lineDownMoveTweener.Add(AnimationKey.ON_UPDATE, GameConstants.CHECKPOINT_LINE_ALPHA_UPDATE_METHOD);
			lineDownMoveTweener.Add(AnimationKey.ON_UPDATE_TARGET, base.gameObject);
			lineDownMoveTweener.Add(AnimationKey.ON_UPDATE_PARAMS, thisLine);
			iTween.MoveTo(thisLine.gameObject, lineDownMoveTweener);
		}
	}

	private void _DecreaseLineAlpha(UnityEngine.Object thisLine)
	{
		tk2dSprite thisLineSprite = thisLine as tk2dSprite;
		// Subtracts 0.02 per call; a step that would reach zero or below is skipped, so the line
		// keeps its last positive alpha.
		float targetAlpha = thisLineSprite.color.a - 0.02f;

		if (targetAlpha > 0)
		{
			thisLineSprite.color = new Color(thisLineSprite.color.r, thisLineSprite.color.g, thisLineSprite.color.b, targetAlpha);
		}
	}

	private void _HandleMovementStart(EventData evt)
	{
		// Acts only during play: tweens to the stored starting Y, then shows the message and
		// toggles the sun rays.
		if (NETools.IsPlayingGame())
		{
			_HandleMovementStart(Singleton<VarManager>.Instance.GetVar<float>(VarId.GetStartingY()));
			_ShowCheckpointLines();
		}
	}

	private void _HandleMovementStart(float yPos)
	{
		var cpPosition = transform.position;
		cpPosition.y = yPos;
		checkpointCount++;
		// Stops any running checkpoint move so the new target replaces it. The move takes 2 s
		// after a 2 s delay and fires a named on-start callback.
		iTween.Stop(gameObject);

		// tween the checkpoint to target position
		Hashtable checkpointUpMoveTweener = new Hashtable();
		checkpointUpMoveTweener.Add(AnimationKey.TIME, 2);
		checkpointUpMoveTweener.Add(AnimationKey.DELAY, 2);
		checkpointUpMoveTweener.Add(AnimationKey.POSITION, cpPosition);
		checkpointUpMoveTweener.Add(AnimationKey.ISLOCAL, false);
		checkpointUpMoveTweener.Add(AnimationKey.ON_START, GameConstants.CHECKPOINT_MOVEMENT_START_METHOD);
		checkpointUpMoveTweener.Add(AnimationKey.ON_START_TARGET, base.gameObject);
		iTween.MoveTo(gameObject, checkpointUpMoveTweener);

		for (int i = 0; i < _checkpointLines.Count; i++)
		{
			tk2dSprite thisLine = _checkpointLines[i] as tk2dSprite;
			float bufferTime = i * kLineInterval;

			var cpPositionLine = thisLine.transform.position;
			cpPositionLine.x += -50.0f;

			checkpointUpMoveTweener = new Hashtable();
			checkpointUpMoveTweener.Add(AnimationKey.TIME, 0);
			checkpointUpMoveTweener.Add(AnimationKey.DELAY, bufferTime);
			checkpointUpMoveTweener.Add(AnimationKey.POSITION, cpPositionLine);
			checkpointUpMoveTweener.Add(AnimationKey.ISLOCAL, false);
			iTween.MoveTo(thisLine.gameObject, checkpointUpMoveTweener);
		}

		// Only an active heart is asked to move; WaitToMove itself returns unless
		// CHECKPOINT_REACHED has armed it.
		if ((_checkpointHeart != null) && (_checkpointHeart.gameObject.activeSelf))
		{
			_checkpointHeart.WaitToMove();
		}
	}

	private void _ShowCheckpointLines()
	{
		if (_checkpointMessage == null)
		{
			_CreateCheckpointMessage();
		}

		// Sun rays alternate between checkpoints: they are created only at level index 3, and
		// existing rays are faded out with the reference dropped, without destroying the object
		// here.
		if (_lightSunRays == null)
		{
			int level = Singleton<VarManager>.Instance.GetVar<int>(VarId.GetCurrentTowerLevelIndex());
			if (level == 3)
			{
				_CreateSunRay();
			}
		}
		else
		{
			_lightSunRays.GetComponent<SunRays>().FadeOut();
			_lightSunRays = null;
		}
	}

	private void _HandleMovementStart()
	{
		var firstLinePos = transform.position;
		// Places the checkpoint kLightningBumpHeight above the stored starting Y, then lays out
		// the lines there and repaints them with the opaque level colour.
		firstLinePos.y = Singleton<VarManager>.Instance.GetVar<float>(VarId.GetStartingY()) + kLightningBumpHeight;
		transform.position = firstLinePos;

		_layoutSprites();

		_totalColor = _originalColor;
		_totalColor.a = 1;
		foreach (tk2dSprite tileSprite in _checkpointLines)
		{
			tileSprite.color = _totalColor;
		}
	}

	protected void _UpdateColor()
	{
		// Lerps from a fixed flash colour at 0 to _totalColor at 1; a value of 0.5 gives the
		// midpoint of the two colours.
		Color newColor = Color.Lerp(ColorUtil.fromHex(0x9AF6FA), _totalColor, _lightningTweenValue);
		foreach (tk2dSprite tileSprite in _checkpointLines)
		{
			tileSprite.color = newColor;
		}
	}

	private void _HandleTowerColorChanged(EventData evt)
	{
		// evt.data must be a boxed int level. No lines are repainted here: the new colour shows
		// once _totalColor is next taken from _originalColor, on a reset or in the parameterless
		// _HandleMovementStart.
		int level = (int)evt.data;
		_originalColor = Singleton<ColorManager>.Instance.GetColorForLevel(level, ColorMap.CHECKPOINTCOLOR);
		_afterLightningColor = _originalColor;
	}

	// create level message, and show coins generated after it
	private void _CreateCheckpointMessage()
	{
		int currentTowerLevel = Singleton<VarManager>.Instance.GetVar<int>(VarId.GetCurrentTowerLevelIndex());
		// Level 0 and revives produce no message.
		if (_isChangeable && currentTowerLevel > 0)
		{
			GameObject root = GameObject.Find(TransformPath.CHECKPOINT_MSG_LOCATION);
			GameObject msgManagerGO = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpAchievedCpMsg, root.transform.position, root);
			ChildFinder.AddFontChanger(msgManagerGO);
			// The panel's local Y is the CAMERA_SPEED value plus 20.
			float checkpointY = Singleton<VarManager>.Instance.GetVar<float>(VarId.CAMERA_SPEED) + 20f;
			msgManagerGO.transform.localPosition = new Vector3(-1, checkpointY, 8);
			string title = Singleton<LanguageManager>.Instance.GetById(LanguageKey.CHECKPOINT_MESSAGE_TITLE);
			// Levels up to 10 append a localized, upper-cased name whose key is a prefix plus the
			// level number; higher levels append the number itself, e.g. 12 appends "12".
			title += currentTowerLevel <= 10 ? Singleton<LanguageManager>.Instance.GetById(LanguageKey.CHECKPOINT_MESSAGE_HASHMAP_MESSAGE + currentTowerLevel.ToString()).ToUpper() : currentTowerLevel.ToString();
			// The figure shown is (coinCheckpointAddition + (level − 1) ×
			// coinCheckpointAdditionInc − 1) × 100, truncated to int; at level 1 it reduces to
			// (coinCheckpointAddition − 1) × 100.
			string description = StringTable.StringAt135() + (int)((Singleton<SettingsManager>.Instance.coinCheckpointAddition + (Singleton<VarManager>.Instance.GetVar<int>(VarId.GetCurrentTowerLevelIndex()) - 1) * Singleton<SettingsManager>.Instance.coinCheckpointAdditionInc - 1) * 100) + Singleton<LanguageManager>.Instance.GetById(LanguageKey.CHECKPOINT_COIN_GET_MESSAGE);
			_checkpointMessage = msgManagerGO.GetComponent<DriftingMessagePanel>();
			_checkpointMessage.SetMessages(title, description, false);
			_checkpointMessage.StartMoveIn(gameObject, GameConstants.CHECKPOINT_LEVEL_MESSAGE_MOVE_IN_COMPLETED, 0f);
		}
	}

	private void _CreateSunRay()
	{
		// Does nothing when sun rays are disabled or the level index is 0 or below; otherwise any
		// existing rays are replaced.
		if (!Singleton<VarManager>.Instance.GetVar<bool>(VarId.SUN_RAYS_ENABLED))
		{
			return;
		}

		int var = Singleton<VarManager>.Instance.GetVar<int>(VarId.GetCurrentTowerLevelIndex());
		if (var > 0)
		{
			if (_lightSunRays != null)
			{
				Destroy(_lightSunRays);
			}

			GameObject root = GameObject.Find(TransformPath.CHECKPOINT_MSG_LOCATION);
			_lightSunRays = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpSunRays, root.transform.position, root);
			_lightSunRays.SetActive(true);
			_lightSunRays.transform.localPosition = new Vector3(0, 2, 19);

			// brickCount is the level index read again. The rays are coloured and faded in only if
			// a SUNRAY colour exists for that level.
			int brickCount = Singleton<VarManager>.Instance.GetVar<int>(VarId.GetCurrentTowerLevelIndex());

			if (Singleton<ColorManager>.Instance.HasColorForLevel(brickCount, ColorMap.SUNRAY))
			{
				Color sunRayColor = Singleton<ColorManager>.Instance.GetColorForLevel(brickCount, ColorMap.SUNRAY);
				// Same hue with zero alpha, used as the start colour of the fade.
				Color sunRayColorFaint = new Color(sunRayColor.r, sunRayColor.g, sunRayColor.b, 0);
				_lightSunRays.GetComponent<SunRays>().SetColors(sunRayColorFaint, sunRayColor);
				_lightSunRays.GetComponent<SunRays>().FadeIn();
			}
		}


	}

	private void _HandleLevelMessageMoveInCompleted()
	{
		// Sets the panel drifting and starts the slide-in of the CheckpointCoinGenerator found
		// under it, which must exist.
		if (_checkpointMessage != null)
		{
			_checkpointMessage.drifting = true;
			CheckpointCoinGenerator coinControl = _checkpointMessage.gameObject.GetComponentInChildren<CheckpointCoinGenerator>();
			coinControl.StartMoveIn();
		}
	}

	private void _HandleLevelMessageMoveOut(EventData evt)
	{
		if (_checkpointMessage != null)
		{
			_checkpointMessage.StartMoveOut(gameObject, GameConstants.CHECKPOINT_LEVEL_MESSAGE_MOVE_OUT_COMPLETED, 0f);
		}
	}

	private void _HandleLevelMessageMoveOutCompleted()
	{
		// CHECKPOINT_END disarms the heart animator. Destroying the panel also destroys its coin
		// generator child, whose OnDestroy credits any coins not yet counted.
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CHECKPOINT_END, null));
		if (_checkpointMessage != null)
		{
			Destroy(_checkpointMessage.gameObject);
		}
	}

	private void _HandleLightningStrike(EventData evt)
	{
		// Snaps to the full level colour first, then tweens the blend from 1 to 0 over 0.15 s so
		// the lines flash to the fixed colour; a named completion callback follows.
		_HandleLightningUpdate(1f);

		Hashtable lightningBumpTweener = new Hashtable();
		lightningBumpTweener.Add(AnimationKey.TIME, 0.15f);
		lightningBumpTweener.Add(AnimationKey.FROM, 1);
		lightningBumpTweener.Add(AnimationKey.TO, 0);
		lightningBumpTweener.Add(AnimationKey.ISLOCAL, false);
		lightningBumpTweener.Add(AnimationKey.EASE_TYPE, iTween.ato.linear);
		lightningBumpTweener.Add(AnimationKey.ON_UPDATE, GameConstants.CHECKPOINT_LIGHTNING_UPDATE_METHOD);
		lightningBumpTweener.Add(AnimationKey.ON_UPDATE_TARGET, base.gameObject);
		lightningBumpTweener.Add(AnimationKey.ON_COMPLETE, GameConstants.CHECKPOINT_LIGHTNING_INCOMPETE);
		lightningBumpTweener.Add(AnimationKey.ON_COMPLETE_TARGET, base.gameObject);
		iTween.ValueTo(base.gameObject, lightningBumpTweener);
	}

	private void _HandleLightningInComplete()
	{
		// After a 0.5 s hold, returns the blend from 0 to 1 over 0.5 s through the same update
		// callback, so the lines fade back to _totalColor.
		Hashtable lightningRegressTweener = new Hashtable();
		lightningRegressTweener.Add(AnimationKey.TIME, 0.5f);
		lightningRegressTweener.Add(AnimationKey.DELAY, 0.5f);
		lightningRegressTweener.Add(AnimationKey.FROM, 0);
		lightningRegressTweener.Add(AnimationKey.TO, 1);
		lightningRegressTweener.Add(AnimationKey.ISLOCAL, false);
		lightningRegressTweener.Add(AnimationKey.EASE_TYPE, iTween.ato.linear);
		lightningRegressTweener.Add(AnimationKey.ON_UPDATE, GameConstants.CHECKPOINT_LIGHTNING_UPDATE_METHOD);
		lightningRegressTweener.Add(AnimationKey.ON_UPDATE_TARGET, base.gameObject);
		iTween.ValueTo(base.gameObject, lightningRegressTweener);
	}

	private void _HandleLightningUpdate(float value)
	{
		// Uses the property so each tween value repaints the lines.
		lightningTweenValue = value;
	}
}

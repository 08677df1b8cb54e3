/*
 * Golden-brick state whose level (golden, emerald, saphire or ruby) comes from the LevelData given
 * to Enable. While active, it replays the shine every 3 or 4 seconds until the brick is frozen. On
 * MakePhysical it replays the level animation, awards coins through the base class, and returns to
 * the normal state 0.3 s later. The coin amount scales with level, brick size and a per-session
 * multiplier, which the calculation also increments and displays.
 */
using UnityEngine;

public class GoldenBrickStateController : BrickStateController {
	
	public const float _LARGE_BRICK_MULTIPLIER = 2f;
	public const float _TINY_BRICK_MULTIPLIER = 0.5f;
	
	public static int LEVEL_GOLDEN = 0;
	public static int LEVEL_EMERALD = 1;
	public static int LEVEL_SAPHIRE = 2;
	public static int LEVEL_RUBY = 3;
	
	public GameObject shine;
	
	private Game.Progression.LevelData _event_level;
	
	public override void Enable(string state, object param = null) {
		// param must be a LevelData; the level reads below depend on it.
		_event_level = (Game.Progression.LevelData)param;
		_PlayRandomShine();
		_AnimateSpriteByLevel();
		_PlayShine();
	}
	
	private void _PlayRandomShine() {
		if(!_brick.frozen) {
			_PlayShine();
			// The integer overload of Random.Range excludes its maximum, so the delay is 3 or 4
			// seconds. The chain ends when the brick is frozen or Disable cancels it.
			Invoke("_PlayRandomShine", Random.Range(3, 5));
		}
	}
	
	public override void Disable(string state) {
		// Cancels every pending invoke on this component, including a scheduled
		// _SetNormalBrickState.
		CancelInvoke();
	}
	
	public override void MakePhysical() {
		_AnimateSpriteByLevel();
		Invoke("_SetNormalBrickState", 0.3f);
		base.MakePhysical();
	}
	
	/// <summary>
	/// Example: a golden level worth 3 becomes 6 for a large brick. With the session multiplier at
	/// 1 and a cap above it, the multiplier rises to 2, giving 12, which is then multiplied by
	/// coinsPerBrick. A tiny brick gives ceil(1.5) = 2. A level outside 0–3 gives 0.
	/// </summary>
	protected override int _DeterminCoinObjectAmount() {
		
		int coins = 0;
		if(_event_level.level == LEVEL_GOLDEN) {
			coins = Singleton<SettingsManager>.Instance.coinObjectsPerGoldenBrick;
		}
		else if(_event_level.level == LEVEL_EMERALD) {
			coins = Singleton<SettingsManager>.Instance.coinObjectsPerEmeraldBrick;
		}
		else if(_event_level.level == LEVEL_SAPHIRE) {
			coins = Singleton<SettingsManager>.Instance.coinObjectsPerSaphireBrick;
		}
		else if(_event_level.level == LEVEL_RUBY) {
			coins = Singleton<SettingsManager>.Instance.coinObjectsPerRubyBrick;
		}
		
		if(_brick.large) {
			coins = (int)(coins * _LARGE_BRICK_MULTIPLIER);
		}
		else if(_brick.tiny) {
			coins = (int)Mathf.Ceil(coins * _TINY_BRICK_MULTIPLIER);
		}
		
		// Each call raises the session multiplier until it reaches the cap, so each evaluation,
		// including each coinsWorth read, affects later ones.
		if(Singleton<VarManager>.Instance.GetVar<int>("goldenBrickMultiSession") < Singleton<SettingsManager>.Instance.maxGoldenBrickMultiplier)
		Singleton<VarManager>.Instance.AddToVar<int>("goldenBrickMultiSession", 1);
		
		coins*=Singleton<VarManager>.Instance.GetVar<int>("goldenBrickMultiSession");
		
		// Shows the current multiplier in a popup placed at the brick's screen position.
		GameObject ui = NGUITools.AddChild(GameObject.Find("offset_container/center/body/ui_under"), Singleton<ResourceManager>.Instance.GetByName("goldenBrickMultiSession"));
		
		ui.GetComponent<GoldenMultiplier>().multiplier = Singleton<VarManager>.Instance.GetVar<int>("goldenBrickMultiSession");
		ui.GetComponent<GoldenMultiplier>().position = Camera.main.WorldToScreenPoint(
			new Vector3(transform.position.x,
				transform.position.y,
				Camera.main.nearClipPlane
			)
		);
		
		return coins * Singleton<SettingsManager>.Instance.coinsPerBrick;
	}
	
	private void _AnimateSpriteByLevel() {
		tk2dSpriteAnimator s = GetComponent<tk2dSpriteAnimator>();
		if(s != null) {
			if(_event_level.level == LEVEL_GOLDEN)
			s.Play("goldenBrickState");
			if(_event_level.level == LEVEL_EMERALD)
			s.Play("emeraldBrickState");
			if(_event_level.level == LEVEL_SAPHIRE)
			s.Play("saphireBrickState");
			if(_event_level.level == LEVEL_RUBY)
			s.Play("rubyBrickState");
		}
	}
	
	private void _PlayShine() {
		if(shine != null) {
			shine.SetActive(true);
			shine.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.8f);
			tk2dSpriteAnimator a = shine.GetComponent<tk2dSpriteAnimator>();
			// Assignment replaces any earlier completion handler, so _DoneShine is the only one
			// attached.
			a.AnimationCompleted = _DoneShine;
			a.Play("initial");
		}
	}
	
	private void _DoneShine(tk2dSpriteAnimator a, tk2dSpriteAnimationClip c) {
		shine.SetActive(false);
	}
	
}

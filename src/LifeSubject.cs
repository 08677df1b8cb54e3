/*
 * Runs a level goal where the tower must reach a target height before a set number of bricks are
 * lost. Discarded and dropped bricks both count as a loss through one handler. Enter resets the
 * count, fills the labels and subscribes, and Exit unsubscribes. Successful and Failed read the
 * tower height variable and the loss count.
 */
using UnityEngine;
using App.Definitions;
using App.Levels;
using Commands;

public class LifeSubject : Subject
{
	private const Difficult kType = Difficult.LIFE;

	private float mSuccessHeight;

	private int mLimit;
	private int mBreakCount;

	public LifeSubject() : base()
	{
	}

	public override void Init(LevelInfo level)
	{
		base.Init(level);

		mLimit = level.lifeLimit;
		mSuccessHeight = level.sucHeight;
	}

	public override void Enter()
	{
		// Resetting on each Enter keeps losses from an earlier entry out of the new count.
		mBreakCount = 0;

		_SetPassText (CCC.LABEL_EXPAND_SITE_HEIGHT);
		_SetPassOrnament(OrnamentType.HEIGHT);
		
		_SetLimitText(mLimit.ToString());
		_SetLimitOrnament(OrnamentType.LIFE);

		Singleton<EventManager>.Instance.AddEventListener(CCC.VN_TowerHeight, _HeightUpdated);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_DISCARDED, __BrickBroke);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_DROPPED, __BrickBroke);
	}

	public override void Exit()
	{
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(CCC.VN_TowerHeight, _HeightUpdated);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_DISCARDED, __BrickBroke);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_DROPPED, __BrickBroke);
		}
	}

	public override bool Successful()
	{
		return Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight) >= mSuccessHeight;
	}

	public override bool Failed()
	{
		// Fails as soon as losses reach the limit, so a limit of 0 fails right after Enter.
		return mLimit <= mBreakCount;
	}

	private void __BrickBroke(EventData e)
	{
		// The count is incremented before the label update, so with a limit of 3 the first loss
		// shows 2, and the third shows 0 as Failed turns true.
		mBreakCount ++;
		_SetLimitText((mLimit - mBreakCount).ToString());
	}

	private void _HeightUpdated(EventData e)
	{
		// Height times 10 is rounded and the target times 10 is not: 1.24 against 2 shows "12M ~
		// 20m".
		_SetPassText (Mathf.Round (Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight) * 10).ToString() + "M ~ " + (mSuccessHeight * 10).ToString() + 'm');
	}
}

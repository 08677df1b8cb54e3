/*
 * Runs a level goal where the tower must reach a target height before more bricks than the limit
 * are spawned. Init copies the limit and target from the level, and Enter resets the count, fills
 * both labels and subscribes to brick spawns and tower-height changes. Successful and Failed read
 * the tower height variable and the spawn count, and Exit unsubscribes.
 */
using UnityEngine;
using App.Definitions;
using App.Levels;
using Commands;

public class ClassicSubject : Subject
{
	private const Difficult kType = Difficult.CLASSIC;

	private float mSuccessHeight;
	private int mLimit;
	private int mBrickAmount;

	public ClassicSubject() : base()
	{
	}

	public override void Init(LevelInfo level)
	{
		base.Init(level);

		mLimit = level.brickLimit;
		mSuccessHeight = level.sucHeight;
	}

	public override void Enter()
	{
		// Reset here rather than in Init, so each Enter starts counting from zero.
		mBrickAmount = 0;

		_SetPassText(CCC.LABEL_EXPAND_SITE_HEIGHT);
		_SetPassOrnament(OrnamentType.HEIGHT);

		_SetLimitText(mLimit.ToString());
		_SetLimitOrnament(OrnamentType.BRICK);

		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, __BrickSpawned);

		Singleton<EventManager>.Instance.AddEventListener(CCC.VN_TowerHeight, _HeightUpdated);
	}

	public override bool Successful()
	{
		return Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight) >= mSuccessHeight;
	}

	public override bool Failed()
	{
		// The test is strictly greater, so with a limit of 10 the goal fails only on the 11th
		// spawn.
		return mBrickAmount > mLimit;
	}

	public override void Exit()
	{
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (CCC.VN_TowerHeight, _HeightUpdated);
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.BRICK_SPAWNED, __BrickSpawned);
		}
	}

	private void __BrickSpawned(EventData e)
	{
		// The label is set before the increment, so it shows the limit minus earlier spawns: with
		// a limit of 10 the first spawn shows 10, the second 9.
		_SetLimitText((mLimit - mBrickAmount).ToString());
		mBrickAmount ++;
	}

	private void _HeightUpdated(EventData e)
	{
		// Both values are scaled by 10 and only the height is rounded: a height of 3.46 against a
		// target of 5 shows "35M ~ 50m".
		_SetPassText (Mathf.Round (Singleton<VarManager>.Instance.GetVar<float> (CCC.VN_TowerHeight) * 10).ToString() + "M ~ " + (mSuccessHeight * 10).ToString() + 'm');
	}
}

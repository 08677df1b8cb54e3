using App.Definitions;
using UnityEngine;

/// <summary>
/// The wizard casts the tutorial brick: a held brick that floats and cannot be dropped until a
/// later step lets it. Unless rotation is allowed, a turn of it is undone.
/// </summary>
public class TutorialSpawnBrickStep : TutorialWizardStep
{
	private bool _rotationAllowed;
	private Brick _brick;
	private Quaternion _rotation;

	public TutorialSpawnBrickStep SetRotationAllowed(bool rotationAllowed)
	{
		_rotationAllowed = rotationAllowed;
		return this;
	}

	public override void StartStep()
	{
		base.StartStep();
		wizardObject.GetComponent<TutorialWizardAnimator>().Cast();
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.TUTORIAL_SPAWN_BRICK, null, 0f));
		Singleton<BrickManager>.Instance.CreateNewBrick();
		_brick = Singleton<BrickManager>.Instance.currentBrick;
		_brick.floating = true;
		_brick.allowMoveDown = false;
		_rotation = _brick.transform.rotation;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.ROTATE, _HandleRotate);
		_TutorialStepDone();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.ROTATE, _HandleRotate);
		}
	}

	private void _HandleRotate(EventData e)
	{
		if (!_rotationAllowed && e.data == (object)_brick)
		{
			_brick.transform.rotation = _rotation;
		}
	}
}

/*
 * Animates a heart object (_cpHeart) spawned at this animator's position when the checkpoint line
 * moves. CHECKPOINT_REACHED arms it and CHECKPOINT_END disarms it. WaitToMove, called by
 * Checkpoint, scales the heart up, with start and complete callbacks that nudge and wobble it.
 * MoveTo then flies it along a three-point iTween path, either to the life button, granting an
 * extra life, or to a return target. _moveToLife, set for brick-limit hearts, bends the return
 * path far to the side, and GAME_OVER destroys the heart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;

public class CheckpointHeartAnimator : MonoBehaviour
{
	private Camera _cpCamera;
	private Camera _cam;
	private GameObject _cpHeart;
	private bool _startToMove;
	private bool _moveToLife;
	/// <summary>
	/// Phase of the wobble: Time.time when the scale-up starts, then a random 0 to 2 after it
	/// completes.
	/// </summary>
	private float _forgotHeartOffset;
	/// <summary>
	/// Local position recorded before the 0.38 nudge in _forgetHeartStart.
	/// </summary>
	private Vector3 _forgetHeartLocalPosition;

	private void Start()
	{
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_MSG_MOVE_OUT, _HandleCheckpointMessageMoveOut);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_END, _HandleReset);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_REACHED, _HandleCheckpointRefresh);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.GAME_OVER, _HandleGameOver);
		// The two cameras found here convert target positions into the heart's world space.
		_cpCamera = GameObject.Find(TransformPath.CAMERA_NGUI).GetComponent<Camera>();
		_cam = GameObject.Find(TransformPath.CAMERA_GAME).GetComponent<Camera>();
	}

	private void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_MSG_MOVE_OUT, _HandleCheckpointMessageMoveOut);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_REACHED, _HandleCheckpointRefresh);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_END, _HandleReset);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.GAME_OVER, _HandleGameOver);
		}
	}

	private void _HandleGameOver(EventData evt)
	{
		if (_cpHeart != null)
		{
			_DestroyForgedHeart();
		}

	}

	private void _PathToExtraLife()
	{
		GameObject lifebutton = GameObject.Find(TransformPath.LIFE_BAR_BUTTON);
		if (lifebutton == null)
		{
			return;
		}
		// Nudges the life button's position 0.05 left before converting it to screen space with
		// _cpCamera and back to world space with the in-game camera.
		Vector3 offset = new Vector3(-0.05f, 0);

		Vector3 lifeButtonInScreenPosition = _cpCamera.WorldToScreenPoint(offset + lifebutton.transform.position);

		lifeButtonInScreenPosition = GameObject.Find(TransformPath.CAMERA_INGAME).camera.ScreenToWorldPoint(lifeButtonInScreenPosition);

		Vector3 currentPosition = _cpHeart.transform.position;


		// Both ends share Z = 6 so the path stays in one plane.
		lifeButtonInScreenPosition.z = currentPosition.z = 6f;
		List<Vector3> forgetHeartPath = new List<Vector3>();
		forgetHeartPath.Add(currentPosition);
		// The control point lies a third of the way along X and a quarter of the Y gap on the
		// opposite side, so the heart dips before it rises; from (0,0) to (9,8) it is (3,-2).
		forgetHeartPath.Add(new Vector3(currentPosition.x + (lifeButtonInScreenPosition.x - currentPosition.x) / 3f, currentPosition.y - (lifeButtonInScreenPosition.y - currentPosition.y) / 4f, 6f));
		forgetHeartPath.Add(lifeButtonInScreenPosition);

		if (_cpHeart != null)
		{
			_cpHeart.transform.localRotation = Quaternion.Euler(0, 0, 0);
		}

		// Stops the scale and wobble tweens before the 1.5 s eased path starts.
		iTween.Stop(_cpHeart);
		iTween.MoveTo(_cpHeart, iTween.Hash(new object[]{
			iTween.Fx.PATH, forgetHeartPath.ToArray(),
			AnimationKey.TIME, 1.5f,
			iTween.Fx.ISLOCAL, false,
			iTween.Fx.ONUPDATE, GameConstants.HEART_FORGET_UPDATE_METHOD,
			AnimationKey.EASE_TYPE, iTween.ato.easeInExpo,
			AnimationKey.ON_COMPLETE, GameConstants.HEART_FORGET_COMPLETE_METHOD,
			AnimationKey.ON_COMPLETE_TARGET, base.gameObject
		}));
	}

	private void OnDrawGizmos()
	{
		// Editor preview that builds paths from fixed sample points with the same control-point
		// rules as _PathBackToCheckpoint, listed from the target end; it draws nothing when the
		// return target is absent.
		GameObject lifebutton = GameObject.Find(TransformPath.HEART_RETURN_TARGET);
		if (lifebutton == null)
		{
			return;
		}

		Vector3 currentPosition = new Vector3(6.7f, 26.8f, 6);
		Vector3 lifeButtonInScreenPosition = new Vector3(-7.8f, 18, 06);

		lifeButtonInScreenPosition.z = currentPosition.z = 6f;
		List<Vector3> forgetHeartPath = new List<Vector3>();

		forgetHeartPath.Add(lifeButtonInScreenPosition);
		if (!_moveToLife)
		{
			forgetHeartPath.Add(new Vector3(lifeButtonInScreenPosition.x + (currentPosition.x - lifeButtonInScreenPosition.x) / 3f, lifeButtonInScreenPosition.y - (currentPosition.y - lifeButtonInScreenPosition.y) / 4f, 6f));
		}
		else
		{
			forgetHeartPath.Add(new Vector3(lifeButtonInScreenPosition.x - Mathf.Abs(currentPosition.x - lifeButtonInScreenPosition.x) * 10, lifeButtonInScreenPosition.y + Mathf.Abs(currentPosition.y - lifeButtonInScreenPosition.y) / 4f, 6f));
			forgetHeartPath.Add(currentPosition);
		}
		if (forgetHeartPath.Count > 0)
		{
			iTween.DrawPath(forgetHeartPath.ToArray());
		}
	}

	private void _completeBump()
	{
		// Spawns the bump effect where the heart is, then removes the heart.
		Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpBrickLimitCheckPointBump, _cpHeart.transform.position, null);
		_DestroyForgedHeart();
	}

	// back to the checkpoint location
	private void _PathBackToCheckpoint()
	{
		GameObject lifebutton = GameObject.Find(TransformPath.HEART_RETURN_TARGET);
		if (lifebutton == null)
		{
			return;
		}
		// Converts through the game camera and the in-game camera, as _PathToExtraLife does.
		Vector3 lifeButtonInScreenPosition = _cam.WorldToScreenPoint(lifebutton.transform.position);

		lifeButtonInScreenPosition = GameObject.Find(TransformPath.CAMERA_INGAME).camera.ScreenToWorldPoint(lifeButtonInScreenPosition);

		Vector3 currentPosition = _cpHeart.transform.position;

		lifeButtonInScreenPosition.z = currentPosition.z = 6f;
		List<Vector3> forgetHeartPath = new List<Vector3>();
		forgetHeartPath.Add(currentPosition);

		if (!_moveToLife)
		{
			forgetHeartPath.Add(new Vector3(currentPosition.x + (lifeButtonInScreenPosition.x - currentPosition.x) / 3f, currentPosition.y - (lifeButtonInScreenPosition.y - currentPosition.y) / 4f, 6f));
		}
		else
		{
			// With _moveToLife the control point swings ten times the X gap to the left and a
			// quarter of the Y gap up; from (0,0) to (2,4) it is (-20,1).
			forgetHeartPath.Add(new Vector3(currentPosition.x - Mathf.Abs(lifeButtonInScreenPosition.x - currentPosition.x) * 10, currentPosition.y + Mathf.Abs(lifeButtonInScreenPosition.y - currentPosition.y) / 4f, 6f));

		}
		forgetHeartPath.Add(lifeButtonInScreenPosition);

		if (_cpHeart != null)
		{
			iTween.Stop(_cpHeart);
			_cpHeart.transform.localRotation = Quaternion.Euler(0, 0, 0);
		}

		iTween.MoveTo(_cpHeart, iTween.Hash(new object[]{
			iTween.Fx.PATH, forgetHeartPath.ToArray(),
			AnimationKey.TIME, 1f,
			iTween.Fx.ISLOCAL, false,
			iTween.Fx.ONUPDATE, GameConstants.HEART_FORGET_UPDATE_METHOD,
			AnimationKey.EASE_TYPE, iTween.ato.easeInExpo,
			AnimationKey.ON_COMPLETE, GameConstants.HEART_FORGET_COMPLETE_METHOD,
			AnimationKey.ON_COMPLETE_TARGET, base.gameObject
		}));
	}

	public void _DestroyForgedHeart()
	{
		// Stops tweens before destroying and clears the field, so later null checks see no heart.
		if (_cpHeart != null)
		{
			iTween.Stop(_cpHeart);
			Destroy(_cpHeart);
			_cpHeart = null;
		}
	}

	private void _HandleCheckpointRefresh(EventData evt)
	{
		// Arms WaitToMove and resets the path choice to the ordinary curve.
		_startToMove = true;
		_moveToLife = false;
	}

	public void WaitToMove()
	{
		// Returns unless armed. An existing heart is reused with its scale reset to 1, then scaled
		// to 2×2 over 0.8 s.
		if (!_startToMove)
		{
			return;
		}

		if (_cpHeart == null)
		{
			_cpHeart = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpHeartForget, transform.position, null);
		}
		_cpHeart.transform.localScale = new Vector3(1, 1, 1);

		if (_startToMove && _cpHeart != null)
		{
			Hashtable scaleToLifeButton = new Hashtable();
			scaleToLifeButton.Add(AnimationKey.TIME, 0.8f);
			scaleToLifeButton.Add(AnimationKey.SCALE, new Vector3(2f, 2f, 1f));
			scaleToLifeButton.Add(AnimationKey.ON_START, GameConstants.CHECKPOINT_HEART_FORGET);
			scaleToLifeButton.Add(AnimationKey.ON_START_TARGET, base.gameObject);
			scaleToLifeButton.Add(AnimationKey.EASE_TYPE, GameConstants.CHECKPOINT_HEART_EASE_TYPE);
			scaleToLifeButton.Add(AnimationKey.ON_COMPLETE, GameConstants.CHECKPOINT_HEART_FORGET_COMPLETE);
			scaleToLifeButton.Add(AnimationKey.ON_COMPLETE_TARGET, base.gameObject);
			iTween.ScaleTo(_cpHeart, scaleToLifeButton);
		}
	}

	private void _forgetHeartStart()
	{
		// Records the wobble phase and local position, then nudges the heart 0.38 to the right.
		_forgotHeartOffset = Time.time;
		_forgetHeartLocalPosition = _cpHeart.transform.localPosition;
		_cpHeart.transform.localPosition = new Vector3(_forgetHeartLocalPosition.x + 0.38f, _forgetHeartLocalPosition.y, _forgetHeartLocalPosition.z);
	}

	private void _forgedHeartRotateUpdate()
	{
		// The inner term maps the sine from [-1,1] to [0,1], so the angle runs from -4 to 4 and
		// the rotation from -10° to 10°; the offset shifts the phase.
		float angle = 8 * ((Mathf.Sin((8 * Time.time + _forgotHeartOffset) * 2) + 1) / 2) - 4;
		if (_cpHeart != null)
		{
			_cpHeart.transform.localRotation = Quaternion.Euler(0, 0, 2.5f * angle);
		}
	}

	private void _forgetHeartComplete()
	{
		// Gives the wobble a random phase from 0 to 2, then replaces running tweens with a
		// one-second iTween whose updates call the named rotate method with a constant parameter.
		_forgotHeartOffset = UnityEngine.Random.Range(0f, 2f);

		if (_cpHeart != null)
		{
			Hashtable scaleToZero = new Hashtable();
			scaleToZero.Add(AnimationKey.TIME, 1f);
			scaleToZero.Add(AnimationKey.FROM, 0f);
			scaleToZero.Add(AnimationKey.TO, 1f);
			scaleToZero.Add(AnimationKey.ON_UPDATE_PARAMS, GameConstants.HEART_SCALE_TO_CENTER);
			scaleToZero.Add(AnimationKey.ON_UPDATE, GameConstants.HEART_ROTATE_UPDATE_METHOD);
			scaleToZero.Add(AnimationKey.ON_UPDATE_TARGET, base.gameObject);

			iTween.Stop(_cpHeart);
			iTween.MoveTo(_cpHeart, scaleToZero);
		}

	}

	private void _HandleCheckpointMessageMoveOut(EventData evt)
	{
		if (_cpHeart == null)
		{
			return;
		}
		// Runs the return by name 0.5 s later, and only while a heart exists.
		Invoke(GameConstants.HEART_BACK_TO_CHECKPOINT, 0.5f);
	}

	public void MoveTo()
	{
		// While the GET_EXTRA_LIFE_IN_BRICK_LIMIT count is below MAX_BRICK_OUTSTANDING, the heart
		// flies to the life button, the count rises and EXTRA_LIFE is dispatched; otherwise it
		// returns. Example: with a limit of 2 and a count of 1, one more life is granted.
		if (Singleton<VarManager>.Instance.GetVar<int>(VarId.GET_EXTRA_LIFE_IN_BRICK_LIMIT) < Singleton<VarManager>.Instance.GetVar<int>(VarId.MAX_BRICK_OUTSTANDING))
		{
			_PathToExtraLife();
			Singleton<VarManager>.Instance.AddToVar(VarId.GET_EXTRA_LIFE_IN_BRICK_LIMIT, 1);
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.EXTRA_LIFE, null));
		}
		else
		{
			_PathBackToCheckpoint();
		}
	}

	private void _HandleReset(EventData evt)
	{
		// Disarms WaitToMove until the next CHECKPOINT_REACHED.
		_startToMove = false;
	}

	public void CreateForgedHeartForBrickLimit(GameObject location)
	{
		// Replaces any current heart with one at location, puts it on layer 24 and sets
		// _moveToLife so that return paths take the wide swing.
		_DestroyForgedHeart();
		_cpHeart = Singleton<ResourceManager>.Instance.InstantiateByName(ResourceManager.kcpHeartForget, location.transform.position, null);
		_cpHeart.layer = 24;
		_moveToLife = true;
	}
}

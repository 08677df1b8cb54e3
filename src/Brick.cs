using System;
using System.Collections;
using App.Definitions;
using Game.Progression;
using Strings;
using UnityEngine;

/// <summary>
/// A brick of the tower. While the player controls it, its rigidbody is kinematic: it sinks at the
/// current brick speed, moves, turns and drops by input, each move swept against the other
/// colliders. The first touch releases it to gravity; touching the tower places it. Its state is
/// the one of its state controllers whose class is named after the state plus "Controller".
/// </summary>
public class Brick : BrickCollider
{
	// StabilizeBrickStateController names its own state "StabilizeBrickState".
	public const string NORMAL_BRICK_TAG = "NormalBrickState";
	private const string CONTROLLER_SUFFIX = "Controller";
	private const float MOVE_TIME = 0.5f;

	public BrickSlot type;
	public int brickNr;

	public bool floating;
	public bool large;
	public bool tiny;
	public bool allowMoveDown = true;
	public bool isEventBrick;
	public bool hasLabel;
	public bool needAddCoinEffect;

	public event Action<Brick> MoveCompleted;

	private string _state;
	private LevelComponent _stateData;
	private BrickStateController _controller;
	private BrickCollisionController _collisionController;

	private bool _controlled;
	private bool _released;
	private bool _collided;
	private bool _placed;
	private bool _frozen;
	private bool _freezeWhenPlaced;
	private bool _fallenOutOfScreen;
	private bool _moveDown;
	private bool _physicsPaused;
	private float _dropFactor = 1f;
	private float _speedWhenPlaced;
	private float _lastSpeed;

	public string state
	{
		get { return _state; }
	}

	public LevelComponent stateData
	{
		get { return _stateData; }
	}

	public BrickCollisionController collisionController
	{
		get
		{
			if (_collisionController == null)
			{
				_collisionController = GetComponent<BrickCollisionController>();
			}
			return _collisionController;
		}
	}

	public float shrink
	{
		get { return collisionController.shrink; }
		set { collisionController.shrink = value; }
	}

	public bool collided
	{
		get { return _collided; }
	}

	public bool placed
	{
		get { return _placed; }
	}

	public bool frozen
	{
		get { return _frozen; }
	}

	public bool fallenOutOfScreen
	{
		get { return _fallenOutOfScreen; }
	}

	public bool moveDown
	{
		get { return _moveDown; }
	}

	public bool isPartOfTower
	{
		get { return _placed || _frozen; }
	}

	public float speedWhenPlaced
	{
		get { return _speedWhenPlaced; }
	}

	public bool physicsPaused
	{
		get { return _physicsPaused; }
		set
		{
			_physicsPaused = value;
			_UpdateBody();
		}
	}

	void Awake()
	{
		collisionController.BrickCollisionEnter += _HandleBrickCollision;
		_UpdateBody();
	}

	void Start()
	{
		if (_state == null)
		{
			ChangeState(NORMAL_BRICK_TAG);
		}
	}

	void Update()
	{
		if (_frozen)
		{
			return;
		}
		if (_controlled)
		{
			if (_CanDescend())
			{
				_Descend(_FallSpeed() * Time.deltaTime);
			}
			return;
		}
		if (!_released)
		{
			return;
		}
		if (!_placed && collisionController.isPartOfTower)
		{
			_Place();
		}
		if (IsFalling() && Singleton<BrickManager>.Instance.CanFallingBrickFreeze(this))
		{
			_FreezeNow();
			return;
		}
		if (GetRealHeight() < Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerBaseHeight()))
		{
			_fallenOutOfScreen = true;
		}
	}

	void FixedUpdate()
	{
		_lastSpeed = rigidbody.velocity.magnitude;
	}

	public void ChangeState(string newState, LevelComponent data = null)
	{
		if (_controller != null)
		{
			_controller.Disable(newState);
		}
		_state = newState;
		_stateData = data;
		_controller = null;
		foreach (BrickStateController controller in GetComponents<BrickStateController>())
		{
			if (string.Equals(controller.GetType().Name, newState + CONTROLLER_SUFFIX, StringComparison.OrdinalIgnoreCase))
			{
				_controller = controller;
			}
		}
		if (_controller != null)
		{
			_controller._stateFlowController = this;
			_controller.Enable(newState, data);
		}
	}

	/// <summary>
	/// Hands the brick to the player: it hangs on its kinematic body until it touches something.
	/// </summary>
	public void SetUnderControl()
	{
		_controlled = true;
		_released = false;
		_collided = false;
		rigidbody.mass = Singleton<SettingsManager>.Instance.currentBrickMass;
		collisionController.CreateColliders();
		_UpdateBody();
	}

	public void moveHorizontally(float distance)
	{
		if (!_CanMove())
		{
			return;
		}
		Vector3 move = new Vector3(distance, 0f, 0f);
		Vector3 allowed = collisionController.GetMoveAndHit(move);
		Vector3 position = transform.position + allowed;
		float max = Singleton<SettingsManager>.Instance.maxBrickPosition;
		position.x = Mathf.Clamp(position.x, -max, max);
		transform.position = position;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_MOVED, this));
		_CheckBlocked(move, allowed);
	}

	public void rotateLeft()
	{
		_Rotate(collisionController.GetRotationAndHitLeft(90f));
	}

	public void rotateRight()
	{
		_Rotate(collisionController.GetRotationAndHitRight(-90f));
	}

	public void setMoveDown(bool value)
	{
		_moveDown = value;
	}

	/// <summary>
	/// Called each frame the drop is held: while moveDown is set the brick sinks factor times its
	/// speed on top of its own sinking.
	/// </summary>
	public void MoveDown(float factor)
	{
		_dropFactor = factor;
		if (_moveDown && allowMoveDown && _CanDescend())
		{
			_Descend(_FallSpeed() * factor * Time.deltaTime);
		}
	}

	/// <summary>
	/// Lifts the held brick back to the spawn height above the tower.
	/// </summary>
	public void MoveUp()
	{
		float height = Mathf.Max(Singleton<BrickManager>.Instance.CalculateHeight(true), Singleton<SettingsManager>.Instance.minTowerHeight);
		height += Singleton<SettingsManager>.Instance.brickSpawnOffset - 0.5f;
		if (transform.position.y < height)
		{
			Vector3 position = transform.position;
			position.y = height;
			transform.position = position;
		}
	}

	public void MoveToPostion(Vector3 position)
	{
		StartCoroutine(_MoveTo(position));
	}

	public bool IsFalling()
	{
		return _released && !_placed && !_frozen;
	}

	/// <summary>
	/// Freezes the brick in place now (immediately) or as soon as it is placed (whenPlaced).
	/// </summary>
	public void Freeze(bool whenPlaced, bool immediately)
	{
		if (immediately || whenPlaced && _placed)
		{
			_FreezeNow();
		}
		else if (whenPlaced)
		{
			_freezeWhenPlaced = true;
		}
	}

	public void freezeWithDelay(float delay)
	{
		Invoke("_FreezeDelayed", delay);
	}

	/// <summary>
	/// Makes the brick a fixed part of the tower; notify sends BRICK_PLACED if it was not placed yet.
	/// </summary>
	public void PlaceInWorld(bool notify)
	{
		_controlled = false;
		_released = true;
		_collided = true;
		if (!_placed)
		{
			_placed = true;
			if (notify)
			{
				Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_PLACED, this));
			}
		}
		_FreezeNow();
	}

	public void ForcePlaceBrick()
	{
		PlaceInWorld(true);
	}

	/// <summary>
	/// A brick laid by a tutorial: already placed, left to gravity.
	/// </summary>
	public void PlaceAsTutorialBrick()
	{
		_controlled = false;
		_released = true;
		_collided = true;
		_placed = true;
		_UpdateBody();
	}

	public void Enlarge()
	{
		large = true;
		transform.localScale = new Vector3(2f, 2f, 1f);
	}

	/// <summary>
	/// Credits the coins to the gold variable and lets them fly up from the brick.
	/// </summary>
	public void AddCoins(int amount)
	{
		Singleton<VarManager>.Instance.AddToVar<int>("gold", amount);
		Singleton<BrickManager>.Instance.AddCoinsEffect(amount, transform.position);
	}

	public float GetRealHeight()
	{
		return collisionController.GetRealHeight();
	}

	public float GetRealWidth()
	{
		return collisionController.GetRealWidth();
	}

	public float GetRealBottom()
	{
		return collisionController.GetRealBottom();
	}

	public float GetRealLeft()
	{
		return collisionController.GetRealLeft();
	}

	public float GetRealRight()
	{
		return collisionController.GetRealRight();
	}

	/// <summary>
	/// The brick's extent: x from its left to its right edge, y from its bottom to its top.
	/// </summary>
	public Rect GetLeftAndRigthBottom()
	{
		float left = GetRealLeft();
		float bottom = GetRealBottom();
		return new Rect(left, bottom, GetRealRight() - left, GetRealHeight() - bottom);
	}

	private bool _CanMove()
	{
		return _controlled && !Singleton<GameManager>.Instance.paused;
	}

	private bool _CanDescend()
	{
		return _CanMove() && !floating;
	}

	private float _FallSpeed()
	{
		return Mathf.Max(Singleton<SettingsManager>.Instance.startBrickDropSpeed, Singleton<VarManager>.Instance.GetVar<float>(StringTable.CurrentBrickSpeed()));
	}

	private void _Descend(float distance)
	{
		Vector3 move = new Vector3(0f, -distance, 0f);
		Vector3 allowed = collisionController.GetMoveAndHit(move);
		transform.position += allowed;
		_CheckBlocked(move, allowed);
	}

	private void _Rotate(Vector3 rotation)
	{
		if (!_CanMove())
		{
			return;
		}
		transform.Rotate(rotation);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ROTATE, this));
	}

	/// <summary>
	/// A sweep that met something without a BrickCollider shortens the move without a collision
	/// event; the brick has touched it all the same.
	/// </summary>
	private void _CheckBlocked(Vector3 move, Vector3 allowed)
	{
		if (_controlled && allowed.magnitude < move.magnitude - 0.0001f)
		{
			_Touch();
		}
	}

	private void _HandleBrickCollision(BrickCollider other)
	{
		if (_controller != null)
		{
			_controller.HandleCollision(other);
		}
		if (other is ObstacleCollider)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.OBSTACLE_HIT, this));
		}
		if (_frozen)
		{
			return;
		}
		_Touch();
		Brick brick = other as Brick;
		if (!_placed && (other is PlatformCollider || brick != null && brick.isPartOfTower))
		{
			_Place();
		}
	}

	/// <summary>
	/// The first touch ends the player's control and gives the brick to gravity.
	/// </summary>
	private void _Touch()
	{
		if (_collided)
		{
			return;
		}
		_collided = true;
		_speedWhenPlaced = _CurrentSpeed();
		if (!_controlled)
		{
			return;
		}
		float speed = _speedWhenPlaced;
		_controlled = false;
		_released = true;
		collisionController.DestroyColliders();
		rigidbody.mass = Singleton<SettingsManager>.Instance.brickMass;
		rigidbody.useGravity = true;
		_UpdateBody();
		rigidbody.velocity = Vector3.down * speed;
		if (_controller != null)
		{
			_controller.MakePhysical();
		}
	}

	private void _Place()
	{
		_placed = true;
		_speedWhenPlaced = _CurrentSpeed();
		if (_freezeWhenPlaced)
		{
			_FreezeNow();
		}
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_PLACED, this));
	}

	private float _CurrentSpeed()
	{
		if (_controlled)
		{
			return _FallSpeed() * (_moveDown && allowMoveDown ? _dropFactor + 1f : 1f);
		}
		return _lastSpeed;
	}

	private void _FreezeNow()
	{
		if (_frozen)
		{
			return;
		}
		_frozen = true;
		_controlled = false;
		CancelInvoke("_FreezeDelayed");
		rigidbody.velocity = Vector3.zero;
		_UpdateBody();
	}

	/// <summary>
	/// A checkpoint freeze: this brick becomes the one falling bricks below its top freeze against.
	/// </summary>
	private void _FreezeDelayed()
	{
		Singleton<BrickManager>.Instance.freezingBrick = gameObject;
		_FreezeNow();
		if (needAddCoinEffect)
		{
			Singleton<BrickManager>.Instance.AddCoinsEffect(Singleton<SettingsManager>.Instance.coinCheckpoint, transform.position);
		}
	}

	private void _UpdateBody()
	{
		rigidbody.isKinematic = !_released || _frozen || _physicsPaused;
	}

	private IEnumerator _MoveTo(Vector3 target)
	{
		Vector3 start = transform.position;
		for (float time = 0f; time < MOVE_TIME; time += Time.deltaTime)
		{
			transform.position = Vector3.Lerp(start, target, time / MOVE_TIME);
			yield return null;
		}
		transform.position = target;
		if (MoveCompleted != null)
		{
			MoveCompleted(this);
		}
	}
}

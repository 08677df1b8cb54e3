using App.Definitions;
using G;
using UnityEngine;

/// <summary>
/// Combines on-screen button flags with the keyboard axes into brick moves once per updateControls
/// call.
/// </summary>
public class InputManager : MonoBehaviour
{
	public GameFlow gameLogic;
	public BrickManager brickManager;

	private int _brickDirection;

	private float _lastInput;

	private int _state;


	private int _rawInputsMoveLeft;
	private int _rawInputsMoveRight;
	private int _rawInputsRotateRight;
	private int _rawInputsRotateLeft;
	private int _rawInputsMoveDown;


	private bool _isRotating;
	private bool _brickFalling;



	void Start ()
	{
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawn);
	}

	void OnDestroy ()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawn);
		}
	}

	private void _HandleBrickSpawn (EventData e)
	{
		_brickFalling = false;
	}

	public void updateControls (Brick curBrick)
	{

		// Horizontal movement
		int newDirection = -_rawInputsMoveLeft + _rawInputsMoveRight;
		// Buttons and the axis add up, so both pressed at once can give a direction of 2 or -2.
		newDirection += (int)Input.GetAxisRaw(InputAxes.HORIZONTAL);
		
		// figure out if the user moved to the left or right
		if (newDirection == 0)
		{
			// States: 0 idle, 1 first step right away, 2 waits the initial delay, 3 and above wait
			// the repeat delay between steps.
			_state = 0;
		}
		else
		{
			if(newDirection != _brickDirection)
			{
				_state = 1;
			}
		}

		// store the brick direction for use in the next loop
		_brickDirection = newDirection;

		// Calculate the elapsed actual time.
		float currTime = Time.realtimeSinceStartup;
		// Real time, so the move timing does not depend on the time scale.
		float elapsed = currTime - _lastInput;

		// Check the movement state of the brick. If the state is solid or if it is 
		// tapping and has been past the minimum delay ( there is an inherent delay )
		// move the brick.
		if (_state == 1 || _state == 2 && elapsed >= Singleton<SettingsManager>.Instance.brickMoveInitialDelay || _state > 2 && elapsed >= Singleton<SettingsManager>.Instance.brickMoveRepeatDelay)
		{
			_lastInput = currTime;
			
			// move the brick and up the state by 1
			curBrick.moveHorizontally(newDirection * Singleton<SettingsManager>.Instance.brickMoveStep);

			_state++;
		}

		
		// Rotating
		// Raw inputs, should not be changed
		int rotating = -_rawInputsRotateLeft + _rawInputsRotateRight; 

		// vertical movement
		// -1, 0, 1, -1f is refering to the raw input of moving it up or down.
		float verticalMovement = Input.GetAxisRaw(InputAxes.VERTICAL);
		bool fall = false;
		if (_rawInputsMoveDown > 0)
		{
			fall = true;
		}

		if (verticalMovement == -1)
		{
			fall = true;
		}

		// Axis up rotates once per press; it must return to 0 before it rotates again.
		if (verticalMovement == 0)
		{
			_isRotating = false;
		}
		else if(!_isRotating)
		{
			if (verticalMovement == 1)
			{
				rotating = 1;
			}
			_isRotating = true;
		}

		if (rotating > 0)
		{
			curBrick.rotateRight();
		}
		else if (rotating < 0)
		{
			curBrick.rotateLeft();
		}

		// setMoveDown is called only when the falling flag changes; _HandleBrickSpawn clears it
		// for each new brick.
		if (fall != _brickFalling)
		{
			_brickFalling = fall;
			curBrick.setMoveDown(fall);
		}
		if (fall)
		{
			curBrick.MoveDown(5f);
		}
		
		// reset the raw input state after run the lost for next run
		_rawInputsRotateLeft = 0;
		_rawInputsRotateRight = 0;
	}

	public void moveLeftStart ()
	{
		_rawInputsMoveLeft = 1;
	}

	public void moveLeftStop ()
	{
		_rawInputsMoveLeft = 0;
	}

	public void moveRightStart ()
	{
		_rawInputsMoveRight = 1;
	}

	public void moveRightStop ()
	{
		_rawInputsMoveRight = 0;
	}
	
	public void moveDownStart ()
	{
		_rawInputsMoveDown = 1;
	}

	public void moveDownStop ()
	{
		_rawInputsMoveDown = 0;
	}

	public void rotateLeft ()
	{
		_rawInputsRotateLeft = 1;
	}
	
	public void rotateRight ()
	{
		_rawInputsRotateRight = 1;
	}
	
	public void deleteCurrentBrick ()
	{
		brickManager.NextBrick();
	}
	
	public void pause ()
	{
		gameLogic.pause(false);
	}
}

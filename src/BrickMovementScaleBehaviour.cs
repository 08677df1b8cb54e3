/*
 * Squash-and-stretch for a falling brick's sprite. Each frame it picks target x and y scale
 * factors from the brick's rotation, whether it is moving down, and how fast a finger is dragging,
 * then eases the sprite scale halfway toward them. Finger speed arrives through OnFingerMove and
 * falls back to zero 0.1 s after the last call. Once the brick has collided, the component
 * restores unit scale and destroys itself.
 */
using UnityEngine;

public class BrickMovementScaleBehaviour : MonoBehaviour {
	
	private tk2dSprite _sprite;
	private Brick _brick;
	private float _speed = 0f;
	
	private float _x = 0f;
	private float _y = 0f;
	
	private float _vx = 1f;
	private float _vy = 1f;
	
	/// <summary>
	/// Full sprite width and height come from twice the bounds extents; Update calls this again
	/// while either size is below 1.
	/// </summary>
	void Start() {
		_sprite = GetComponent<tk2dSprite>();
		Bounds bounds = _sprite.GetBounds();
		_x = bounds.extents.x * 2f;
		_y = bounds.extents.y * 2f;
		_brick = GetComponent<Brick>();
	}
	
	void OnFingerMove(float speed) {
		
		this._speed = speed;
		// Restarting the timer means the speed is only kept while move calls keep arriving.
		CancelInvoke("ResetFingerSpeed");
		Invoke("ResetFingerSpeed", 0.1f);
	}
	
	void ResetFingerSpeed() {
		_speed = 0f;
	}
	
	private void __Stop() {
		_sprite.scale = new Vector3(1f,1f,1f);
		Destroy(this);
	}
	
	void Update() {
		if(_brick.collided) {
			__Stop();
			return;
		}
		
		if(_x < 1f || _y < 1f) {
			Start();
		}
		if(_x <= 0f || _y <= 0f) {
			return;
		}
		
		Vector3 scale = _sprite.scale;
		float sx;
		float sy;
		
		sx = 1f;
		sy = 1f;
		
		float z = transform.rotation.eulerAngles.z;
		
		float faster = 0.08f;
		// Grows with finger speed and is capped at speed 500; a speed of 250 gives 0.25.
		float slower = 0.5f * Mathf.Min(1f, Mathf.Abs(_speed / 500f));
		
		// True when the rotation is near 0° or 180°; otherwise the brick is sideways, so the axes
		// of the effect swap.
		if(Mathf.Round(z % 180f)==0) {
			if(_brick.moveDown && _brick.allowMoveDown) {
				// Example: _y 2 and _x 4 give sy 1.04 and sx 0.98, stretching along y while
				// thinning x.
				sy = (_y + faster) / _y;
				sx = (_x - faster) / _x;
			}
			else {
				sx = (_x + slower) / _x;
				sy = (_y - slower) / _y;
			}
		}
		else {
			if(_brick.moveDown && _brick.allowMoveDown) {
				sx = (_x + faster) / _x;
				sy = (_y - faster) / _y;
			}
			else {
				sy = (_y + slower) / _y;
				sx = (_x - slower) / _x;
			}
		}
		
		// Halfway easing: a target of 1.04 from 1 gives 1.02, then 1.03, and so on.
		_vx += (sx - _vx) /2f;
		_vy += (sy - _vy) /2f;
		
		// A negative factor, which can occur when slower exceeds the sprite size, is replaced by
		// 1.
		if(_vx < 0) _vx = 1;
		if(_vy < 0) _vy = 1;
		
		_sprite.scale = new Vector3(_vx, _vy, scale.z);
	}
	
}

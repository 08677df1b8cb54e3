/*
 * Jitters the object around the position captured by StartShake, moving x by up to ±offset and y
 * by up to ±speed each frame. With a positive timeout it stops after that many seconds, restoring
 * the position and raising OnStopShake. A timeout of 0 keeps shaking until StopShake is called.
 */
using UnityEngine;

public class BrickShakeBehaviour : MonoBehaviour {
	
	public delegate void StopShakeHandler(BrickShakeBehaviour me);
	public event StopShakeHandler OnStopShake;
	
	private float _offset;
	private float _speed;
	private bool _shaking;
	private Vector3 _origin;
	
	private float _timer;
	private float _timeout;
	
	public void StartShake(float offset = 0.5f, float speed = 0.5f, float timeout = 0) {
		_offset = offset;
		_speed = speed;
		_timeout = timeout;
		_timer = 0f;
		
		_shaking = true;
		_origin = transform.position;
	}
	
	void Update() {
		if(_shaking) {
			// Each frame's offset is applied to the stored origin rather than to the current
			// position, so the object never drifts.
			Vector3 position = new Vector3(_origin.x, _origin.y, _origin.z);
			
			position.x += Random.Range(-_offset, _offset);
			position.y += Random.Range(-_speed, _speed);
			
			transform.position = position;
			
			if(_timeout > 0f) {
				_timer += Time.deltaTime;
				if(_timer >= _timeout) {
					StopShake();
				}
			}
		}
	}
	
	protected void StopShake() {
		_shaking = false;
		transform.position = _origin;
		if(OnStopShake != null) {
			OnStopShake(this);
		}
	}
	
}

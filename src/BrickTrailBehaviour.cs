/*
 * While the brick is nearly opaque, it spawns a copy of the brick's current sprite at most every
 * 0.025 s. Each copy keeps the brick's rotation and scale, sits one unit further along z, and
 * carries a SpeedUpMotionBlurEffect. The component removes itself once the brick is placed.
 */
using UnityEngine;

public class BrickTrailBehaviour : MonoBehaviour {
	
	private float _last = 0f;
	
	private Brick _brick;
	
	void Start() {
		_last = Time.time;
		_brick = GetComponent<Brick>();
	}
	
	void Update() {
		if(Time.time > _last + 0.025f && Shop.AlphaHelper.GetAlpha(_brick.gameObject) >= 0.9f) {
			
			// The timestamp is updated before the checks below, so a frame that bails out still
			// waits a full interval before the next attempt.
			_last = Time.time;
			tk2dSprite sprite = gameObject.GetComponent<tk2dSprite>();
			if(sprite==null)return;
			
			tk2dSpriteCollectionData collection;
			
			try {
				collection = sprite.Collection;
			}
			catch {
				return;
			}
			
			int spriteId = sprite.spriteId;
			Vector3 position = gameObject.transform.position;
			
			position.z = position.z + 1;
			
			GameObject spawn = new GameObject();
			spawn.transform.position = position;
			spawn.transform.rotation = gameObject.transform.rotation;
			spawn.transform.localScale = gameObject.transform.localScale;
			
			tk2dSprite.AddComponent(spawn, collection, spriteId);
			
			SpeedUpMotionBlurEffect effect = spawn.AddComponent<SpeedUpMotionBlurEffect>();
			
			// Placement is checked after spawning, so one last copy still appears on the frame the
			// brick is found placed.
			if(_brick!=null && _brick.placed)
			Destroy(this);
		}
	}
	
}

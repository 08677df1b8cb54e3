/*
 * Base for perks triggered on brick spawns. Subclasses set _chance in _Init. Each BRICK_SPAWNED
 * with a current brick draws and removes one number from a pool of 0 to _chance-1, and the pool
 * refills when empty. The perk fires on the first such spawn after START_GAME and afterwards
 * whenever 0 is drawn, so with _chance 30 it fires once per 30-draw cycle.
 */
using System.Collections.Generic;
using UnityEngine;

public class HouseBrickPerk : MonoBehaviour {

	private bool _used;
	protected int _chance;

	List<int> _pool;

	// Use this for initialization
	void Start() {
		Singleton<EventManager>.Instance.AddEventListener(App.Definitions.GameEvent.START_GAME, this.HandleStartGame);
		Singleton<EventManager>.Instance.AddEventListener(App.Definitions.GameEvent.BRICK_SPAWNED, this.HandleBrickSpawned);

	    _Init();
	}

    protected virtual void _Init() {}

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(App.Definitions.GameEvent.START_GAME, this.HandleStartGame);
			Singleton<EventManager>.Instance.RemoveEventListener(App.Definitions.GameEvent.BRICK_SPAWNED, this.HandleBrickSpawned);
		}
	}

	void HandleStartGame(G.EventData ev) {
		_used = false;
		ResetPool ();
	}

	void ResetPool() {
		_pool = new List<int> ();
		for (int i = 0; i < _chance; i++) {
			_pool.Add (i);
		}
	}

	/// <summary>
	/// START_GAME must come first, since _pool is only built in HandleStartGame.
	/// </summary>
	void HandleBrickSpawned(G.EventData ev) {
		Brick currentBrick = Singleton<BrickManager>.Instance.currentBrick;
		if (currentBrick != null)
		{
			int rl = _pool [UnityEngine.Random.Range (0, _pool.Count)];
			_pool.Remove (rl);
			if (_pool.Count == 0)
				ResetPool ();

			if (!_used || rl == 0) {
				_used = true;
				_Executeperk(currentBrick);
			}
		}
	}

	protected virtual void _Executeperk(Brick brick) {}

}

/*
 * Raises this platform each frame during the play and production states at the production speed. A
 * game-reset event returns it to the local height recorded at Start.
 */
using UnityEngine;
using App.Definitions;
using G;

public class PlatformCollider : BrickCollider 
{
	private float yPos;
	
	void Start()
	{
		// Recorded before any movement, so a reset restores the starting height.
		yPos = gameObject.transform.localPosition.y;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESET_GAME, _OnResetGame);
	}

	void OnDestroy()
	{
		if(Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESET_GAME, _OnResetGame);
		}
	}

	private void _OnResetGame(EventData evnt)
	{
		Vector3 p = gameObject.transform.localPosition;
		// The saved local Y is written back into local position, so the parent's placement does not matter.
		p.y = yPos;
		gameObject.transform.localPosition = p;
	}
	
	void Update () 
	{
		if (Singleton<StateManager>.Instance.state == Constants.PLAY_STATE ||
			Singleton<StateManager>.Instance.state == Constants.PRODUCTION_STATE)
		{
			// A speed of zero skips the write; a speed of 0.5 over a 0.02 s frame raises y by
			// 0.01.
			if (Singleton<VarManager>.Instance.GetVar<float>(Constants.PRODUCTION_SPEED) != 0f)
			{
				Vector3 pos = transform.localPosition;
				pos.y += Singleton<VarManager>.Instance.GetVar<float>(Constants.PRODUCTION_SPEED) * Time.deltaTime;
				transform.localPosition = pos;
			}
		}
	}
}

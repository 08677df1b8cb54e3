/*
 * Plays the reward-stage lightning. Entering the stage pauses brick spawning, floats the current
 * brick and sets REWARD_ANIMATING. One second later it announces the lightning and zaps any
 * current enemy. END_LIGHTNING then reports the animation start and end and undoes the pause.
 */
using UnityEngine;
using App.Definitions;
using G;

public class RewardAnimator : MonoBehaviour
{
	void Start()
	{
		EventManager.Instance.AddEventListener(GameEvent.REWARD_STAGE_ENTER, HandleStarted);
	}

	void OnDestroy()
	{
		if(EventManager.exists) {
			EventManager.Instance.RemoveEventListener(GameEvent.REWARD_STAGE_ENTER, HandleStarted);
		}
	}

	void HandleStarted(EventData evt)
	{
		// Added on each stage entry and removed in HandleEnd, so END_LIGHTNING is handled once per
		// entry.
		EventManager.Instance.AddEventListener(GameEvent.END_LIGHTNING, HandleEnd);
		
		PlayLightning();
		
		// Invoked by method name, so renaming _PlayLightning breaks this delayed call.
		Invoke("_PlayLightning", 1.0f);
	}
	
	void _PlayLightning()
	{
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.REWARD_STAGE_START_LIGHTNING, null));
		if(EnemyManager.Instance.currentEnemy != null) {
			EnemyManager.Instance.currentEnemy.Zapped();
		}
	}

	void HandleEnd(EventData evt)
	{
		if(EventManager.exists) {
			EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.REWARD_STAGE_ANIM_START, null));
			EventManager.Instance.RemoveEventListener(GameEvent.END_LIGHTNING, HandleEnd);
		}
		
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.REWARD_STAGE_ANIM_END, null));

		EndLightning();
	}

	void PlayLightning()
	{
		Singleton<BrickManager>.Instance.PauseSpawn();
		if(Singleton<BrickManager >.Instance.currentBrick != null) {
			Singleton<BrickManager >.Instance.currentBrick.floating = true;
		}
		
		VarManager.Instance.SetVar<bool>(Vars.REWARD_ANIMATING, true);
	}
	
	void EndLightning()
	{
		Singleton<BrickManager >.Instance.ResumeSpawn();
		if(Singleton<BrickManager >.Instance.currentBrick != null) {
			Singleton<BrickManager >.Instance.currentBrick.floating = false;
		}
		
		VarManager.Instance.SetVar<bool>(Vars.REWARD_ANIMATING, false);
	}
}

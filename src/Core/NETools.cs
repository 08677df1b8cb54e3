using System.IO;
using UnityEngine;

/// <summary>
/// Small helpers: local positions, the play state, the share picture, stage components.
/// </summary>
public static class NETools
{
	public static void SetTranPosX(Transform tran, float x)
	{
		Vector3 pos = tran.localPosition;
		pos.x = x;
		tran.localPosition = pos;
	}

	public static void SetTranPosY(Transform tran, float y)
	{
		Vector3 pos = tran.localPosition;
		pos.y = y;
		tran.localPosition = pos;
	}

	public static bool IsPlayingGame()
	{
		return Singleton<StateManager>.Instance.state == StateManager.GAME_PLAY;
	}

	public static bool IsNotPlayingGame()
	{
		return !IsPlayingGame();
	}

	/// <summary>
	/// Where the screenshot to share is written.
	/// </summary>
	public static string GetShareFbPath()
	{
		return Path.Combine(Application.persistentDataPath, "share.png");
	}

	/// <summary>
	/// Makes a T on a new GameObject of its own; DestroyComponent removes that object again.
	/// </summary>
	public static T CreateComponent<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	public static void DestroyComponent<T>(T component) where T : Component
	{
		Object.Destroy(component.gameObject);
	}
}

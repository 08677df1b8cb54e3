using UnityEngine;

/// <summary>
/// Looks up objects of the loaded scene by name.
/// </summary>
public class SceneManager : Singleton<SceneManager>
{
	public GameObject GetObject(string name)
	{
		return GameObject.Find(name);
	}

	public T GetComponent<T>(string name) where T : Component
	{
		return GetObject(name).GetComponent<T>();
	}
}

using UnityEngine;

/// <summary>
/// Scene singleton: Instance finds the one live T, or makes it on a new GameObject named after T,
/// as the scene would have held it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));
				if (_instance == null)
				{
					GameObject go = new GameObject(typeof(T).Name);
					_instance = go.AddComponent<T>();
				}
			}
			return _instance;
		}
	}

	public static T instance
	{
		get { return Instance; }
	}

	/// <summary>
	/// True while the instance is alive; never makes one, so OnDestroy guards can ask it safely.
	/// </summary>
	public static bool exists
	{
		get { return _instance != null; }
	}
}

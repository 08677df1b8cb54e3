/*
 * Maps resource names to paths under Resources and loads or instantiates prefabs by name. A name
 * must be registered with RegisterResource before it can be found, and registering the same name
 * again replaces its path. GetByName and every InstantiateByName overload return null for an
 * unregistered name instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registry of resource names and their paths under Resources; prefabs are loaded and instantiated
/// by name.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
	/// <summary>
	/// Each checkpoint resource name equals its field name and needs a registered path before it
	/// can be loaded.
	/// </summary>
	public static readonly string kcpLine = "kcpLine";
	public static readonly string kcpHeartAnimator = "kcpHeartAnimator";
	public static readonly string kcpAchievedCpMsg = "kcpAchievedCpMsg";
	public static readonly string kcpSunRays = "kcpSunRays";
	public static readonly string kcpBrickLimitCheckPointBump = "kcpBrickLimitCheckPointBump";
	public static readonly string kcpHeartForget = "kcpHeartForget";

	private Dictionary<string, string> _resources = new Dictionary<string, string>();

	public void RegisterResource(string name, string path)
	{
		_resources[name] = path;
	}

	public bool ResourceExists(string name)
	{
		return _resources.ContainsKey(name);
	}

	public string GetResourceByName(string name)
	{
		string path;
		// TryGetValue leaves path null for a missing name, so callers get null instead of an
		// exception.
		_resources.TryGetValue(name, out path);
		return path;
	}

	public GameObject GetByName(string name)
	{
		string path = GetResourceByName(name);
		if (path == null)
		{
			return null;
		}
		// Resources.Load also gives null when the path holds no GameObject, so callers see that
		// the same way as a missing prefab.
		return (GameObject)Resources.Load(path, typeof(GameObject));
	}

	public GameObject InstantiateByName(string name)
	{
		return InstantiateByName(name, Vector3.zero, null, Quaternion.identity);
	}

	public GameObject InstantiateByName(string name, Vector3 position, GameObject parent)
	{
		return InstantiateByName(name, position, parent, Quaternion.identity);
	}

	public GameObject InstantiateByName(string name, Vector3 position, GameObject parent, Quaternion rotation)
	{
		// A name nobody registered gives null, as SpecialTowerBrickLimit.cs:170 expects.
		GameObject prefab = GetByName(name);
		if (prefab == null)
		{
			return null;
		}
		// Created at the given world position and rotation; setting the parent afterwards keeps
		// that world position.
		GameObject go = (GameObject)Object.Instantiate(prefab, position, rotation);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}
}

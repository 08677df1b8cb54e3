using System.Collections.Generic;
using UnityEngine;

// Scene parts several test files build as the absent scene or prefabs held them, and an event log.
public static class TestScene
{
	public static List<string> Record(params string[] events)
	{
		List<string> seen = new List<string>();
		foreach (string name in events)
			Singleton<EventManager>.Instance.AddEventListener(name, e => seen.Add(e.type));
		return seen;
	}

	public static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	public static T Part<T>(GameObject parent, string name) where T : Component
	{
		return Child(parent, name).AddComponent<T>();
	}

	// The round's brick manager with its input and a brick prefab of one box collider.
	public static BrickManager Bricks()
	{
		GameObject prefab = Resources.Load<GameObject>("TestBrick");
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<BrickCollisionController>();
		prefab.AddComponent<Brick>();
		prefab.transform.Find("colliders/box").gameObject.AddComponent<BoxCollider>();
		BrickManager manager = new GameObject("BrickManager").AddComponent<BrickManager>();
		manager.objectPrefabs = new GameObject[] { prefab, prefab, prefab, prefab, prefab, prefab, prefab };
		manager._inputManager = manager.gameObject.AddComponent<InputManager>();
		manager._inputManager.brickManager = manager;
		StandIn.Step();
		return manager;
	}
}

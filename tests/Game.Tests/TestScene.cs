using System.Collections.Generic;
using Strings;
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

	// What the absent scene held for a round: the state controllers, the camera, the floor and its
	// platform, a brick prefab, the score panel, the score, input and brick managers; a player past
	// the round's tutorials presses the absent menu's play button, unless the round starts otherwise.
	public static BrickManager Round(float brickHeight = 1f, bool play = true)
	{
		foreach (string tutorial in new[] { StringTable.qq(), StringTable.qR(), StringTable.qr() })
		{
			Singleton<VarManager>.Instance.SetVar<bool>(tutorial, true);
		}
		new GameObject("Intro").AddComponent<IntroStateController>().stateName = StringTable.StateStart();
		new GameObject("Play").AddComponent<GameStateController>().stateName = Constant._FIRST_ACTION_STATE;
		new GameObject("Bask").AddComponent<BaskStateController>().stateName = Constant._BASK_STATE;
		GameObject camera = new GameObject("Camera", typeof(Camera));
		camera.AddComponent<ZoomCamera>().mirrorCameras = new Camera[0];
		GameObject floor = new GameObject("Floor");
		floor.AddComponent<Floor>();
		GameObject platform = new GameObject("Platform");
		platform.transform.parent = floor.transform;
		platform.transform.position = new Vector3(0f, 0f, 5f);
		platform.AddComponent<BoxCollider>().size = new Vector3(8f, 1f, 1f);
		platform.AddComponent<PlatformCollider>();
		GameObject prefab = Resources.Load<GameObject>("Brick");
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<Brick>();
		prefab.AddComponent<BrickCollisionController>();
		prefab.AddComponent<NormalBrickStateController>();
		prefab.transform.Find("colliders").gameObject.AddComponent<BoxCollider>().size = new Vector3(2f, brickHeight, 1f);
		new GameObject(CCC.SCENE_NULL_SCORE_PANEL);
		new GameObject("Score").AddComponent<ScoreManager>();
		GameObject managers = new GameObject("Bricks");
		InputManager input = managers.AddComponent<InputManager>();
		BrickManager bricks = managers.AddComponent<BrickManager>();
		bricks.objectPrefabs = new[] { prefab };
		bricks.floor = floor;
		bricks._inputManager = input;
		input.brickManager = bricks;
		input.gameLogic = GameObject.Find("GameFlow").GetComponent<GameFlow>();
		StandIn.Step();
		if (play)
		{
			Singleton<StateManager>.Instance.state = StringTable.StateStart();
			StandIn.Step();
		}
		return bricks;
	}

	// The results screen's prefabs as the absent assets held them, with the parts BaskStateController looks up.
	public static void ResultsScreen()
	{
		foreach (string prefab in new[] { Constant._BASK_UI_PREFAB, Constant._RATE_UI_PREFAB, Constant._CAMERA_FLASH_PREFAB })
			Singleton<ResourceManager>.Instance.RegisterResource(prefab, prefab);
		GameObject baskUi = Resources.Load<GameObject>(Constant._BASK_UI_PREFAB);
		foreach (string child in new[] { Constant._TOTAL_COUNT, Constant._SCORE_VALUE, Constant._SCORE_FRAME_PARENT, Constant._SCORE_OUTLINE_LOOP_PARTICLE, Constant._EPIC_SCORE_NEW_LABEL, Constant._NEW_SCORE_STAR_PARTICLE, Constant._NEW_SCORE_BREAK })
			baskUi.transform.Find(child);
	}

	// The held brick is steered to the edge, past the platform, and dropped.
	public static void LoseBrick()
	{
		Input.SetAxis(InputAxes.HORIZONTAL, 1f);
		StandIn.RunFor(1.5f);
		Input.SetAxis(InputAxes.HORIZONTAL, 0f);
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StandIn.RunFor(3.5f);
		Input.SetAxis(InputAxes.VERTICAL, 0f);
	}
}

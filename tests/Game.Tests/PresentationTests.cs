using App.Definitions;
using Game.Progression;
using Strings;
using UnityEngine;
using Xunit;

// Sounds on events, camera shakes, scenery and colours following the tower.
public class PresentationTests
{
	[Fact]
	public void EventsPlayTheirSounds()
	{
		TestGame.Start();
		AudioSource dropSound = AudioManager.Instance.transform.Find(StringTable.Gs()).gameObject.audio;
		Assert.False(dropSound.isPlaying);
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_DROPPED));
		Assert.True(dropSound.isPlaying);
	}

	// A round with the scene's far layer camera: the play camera and the layer rise as the tower grows,
	// and a placed brick shakes the camera.
	[Fact]
	public void InARoundTheCameraAndParallaxLayerRiseWithTheTowerAndEachPlacedBrickShakesTheCamera()
	{
		TestGame.Start();
		GameObject far = new GameObject("FarLayerCamera");
		far.AddComponent<Camera>();
		far.AddComponent<ParallaxCamera>().distance = 2f;
		GameManager.Instance.gameType = GameType.INFINITE;
		TestScene.Round(4f);
		Transform camera = GameObject.Find("Camera").transform;
		float restY = camera.localPosition.y;
		Transform shaken = GameObject.Find(StringTable.Ie()).transform;
		Vector3 rest = shaken.localPosition;
		int shakingFrames = 0;

		Input.SetAxis(InputAxes.VERTICAL, -1f);
		for (int frame = 0; frame < 270; frame++)
		{
			StandIn.Step();
			if (shaken.localPosition != rest)
				shakingFrames++;
		}
		Assert.True(shakingFrames > 0);
		float y = camera.localPosition.y;
		Assert.True(y > restY + 5f);
		Assert.Equal((y - 13f) / 2f + 13f, far.transform.localPosition.y, 3);
	}

	// The scene's sky camera and cloud layer, the cloud prefabs and the background cloud manager;
	// nothing in src turns BG_CLOUDS_ENABLED on. A round's first checkpoint fades them to level 1's.
	[Fact]
	public void BackgroundCloudsTakeTheLevelsFrontAndBackCloudColours()
	{
		TestGame.Start();
		VarManager.Instance.SetVar<bool>(VarConstants.BG_CLOUDS_ENABLED, true);
		GameObject layer = new GameObject(VarConstants.NGUI_BACKGROUND_CLOUDS);
		new GameObject(VarConstants.NGUI_BACKGROUND_SKY, typeof(Camera));
		for (int i = 1; i <= 4; i++)
			Resources.Load<GameObject>(VarConstants.RESOURCES_BACKGROUND_CLOUD_BASE + i).AddComponent<BackgroundCloudBehaviour>();
		new GameObject("Clouds").AddComponent<BackgroundCloudManager>();
		StandIn.Step();

		Assert.Equal(11, layer.transform.childCount);
		foreach (Transform cloud in layer.transform)
			Assert.Equal(ColorManager.Instance.GetColorForLevel(0, cloud.localPosition.z > 0 ? ColorName.CLOUD_FRONT : ColorName.CLOUD_BACK), cloud.GetComponent<tk2dSprite>().color);

		GameManager.Instance.gameType = GameType.INFINITE;
		TestScene.Round(10f);
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StandIn.RunFor(6f);
		Assert.Equal(1, VarManager.Instance.GetVar<int>(VarNames.TOWER_LEVEL));
		foreach (Transform cloud in layer.transform)
			Assert.Equal(ColorManager.Instance.GetColorForLevel(1, cloud.localPosition.z > 0 ? ColorName.CLOUD_FRONT : ColorName.CLOUD_BACK).ToString(), cloud.GetComponent<tk2dSprite>().color.ToString());
	}

	[Fact]
	public void ColourLevelsPastTheLastKeepTheLastAndTheLoopLevelHasNoSunRays()
	{
		TestGame.Start();
		ColorManager colours = ColorManager.Instance;
		Assert.NotEqual(colours.GetColorForLevel(0, ColorMap.CHECKPOINTCOLOR), colours.GetColorForLevel(1, ColorMap.CHECKPOINTCOLOR));
		Assert.Equal(colours.GetColorForLevel(7, ColorMap.CHECKPOINTCOLOR), colours.GetColorForLevel(50, ColorMap.CHECKPOINTCOLOR));
		Assert.True(colours.HasColorForLevel(6, ColorMap.SUNRAY));
		Assert.False(colours.HasColorForLevel(50, ColorMap.SUNRAY));
	}

	// The share button's request on the results screen; a second request reuses the saved screenshot.
	[Fact]
	public void ShareOnTheResultsScreenTakesAScreenshotThenOpensTheSharePopup()
	{
		// The results screen as the game enters it; the scene held its camera, the prefabs' names are hidden strings.
		TestGame.Start();
		GameObject camera = new GameObject("MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<ZoomCamera>().mirrorCameras = new Camera[0];
		TestScene.ResultsScreen();
		PopupManager.Instance.RegisterPopup(Constant._POPUP_SHARE, Constant._POPUP_SHARE, false);
		new GameObject("Bask").AddComponent<BaskStateController>().stateName = Constant._BASK_STATE;
		StateManager.Instance.state = Constant._BASK_STATE;
		StandIn.Step();

		EventManager.Instance.DispatchEvent(new MenuEvent(MenuEvent.SHARE_REQUEST));
		StandIn.Step(2);
		Assert.Single(Application.Screenshots);
		Assert.Equal(ScreenshotManager.Instance.screenshotFilePath, Application.Screenshots[0]);
		Assert.Equal(0, PopupManager.Instance.openPopupCount);
		Assert.True(AudioManager.Instance.transform.Find(StringTable.go()).gameObject.audio.isPlaying);
		StandIn.RunFor(1.5f);
		Assert.Equal(1, PopupManager.Instance.openPopupCount);

		PopupManager.Instance._CloseTopPopup();
		EventManager.Instance.DispatchEvent(new MenuEvent(MenuEvent.SHARE_REQUEST));
		StandIn.RunFor(1.5f);
		Assert.Equal(1, PopupManager.Instance.openPopupCount);
		Assert.Single(Application.Screenshots);
	}
}

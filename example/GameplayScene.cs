// The engine's part: the gameplay scene built in code as the scene file would hold it. Objects are
// made under inactive roots with their references set, then the roots are activated, as a scene is
// loaded. Clips and materials are blank placeholders.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Seconds per level; its length sets the number of level buttons and Level objects, and
/// LevelsController reads entry currentLevel - 1, so level 1 gets 90.
/// </summary>
public static class GameplayScene
{
	public static readonly float[] LevelTime = { 90f, 90f };

	/// <summary>Leaves SceneController as the main menu would, then loads the gameplay scene.</summary>
	public static void Load (int level = 1, int mode = 0, SteeringMode steering = SteeringMode.SteeringWheel)
	{
		// Registered before loading, since LoadScene only logs and returns for an unknown name;
		// the menu builds nothing, so GotoMainMenu just unloads this scene.
		SceneManager.Register (GameConstants.GAMEPLAY_SCENE, Build);
		SceneManager.Register (GameConstants.MAIN_MENU_SCENE, () => { });
		// Made only when absent; its Awake runs inside AddComponent and marks the object kept, so
		// the values set below survive LoadScene's unload.
		if (!SceneController.instance)
			new GameObject ("SceneController").AddComponent<SceneController> ();
		SceneController.instance.currentLevel = level;
		SceneController.instance.modeNumber = mode;
		SceneController.instance.currentVehicle = 0;
		SceneController.instance.CurrentSteeringMode = (int)steering;
		// At timeScale 0 each frame's deltaTime is 0, so level time and every WaitForSeconds would
		// stand still.
		Time.timeScale = 1;
		SceneManager.LoadScene (GameConstants.GAMEPLAY_SCENE);
	}

	/// <summary>
	/// An object with no parent always starts inactive, so each root stays off until the end of
	/// Build and scripts added under it get no Awake before their references are set.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		if (parent)
			o.transform.parent = parent.transform;
		o.SetActive (active && parent);
		return o;
	}

	/// <summary>
	/// The index fixes the angle: 0 left, 1 right, 2 front reverse, 3 top, 4 front forward, 5 back;
	/// highlights and camera views are both built in this order.
	/// </summary>
	static CameraAngles Angles (GameObject[] o)
	{
		return new CameraAngles { LeftCamera = o [0], RightCamera = o [1], FrontCameraReverse = o [2], TopCamera = o [3], FrontCameraForward = o [4], BackCamera = o [5] };
	}

	/// <summary>A task: its PlayerConfig object, whose one child is the start point, and its parking spot.</summary>
	static GameObject MakeTask<T> (string name, GameObject parent, PlayerName player, Vector3 start, float startYaw, Vector3 spot) where T : MonoBehaviour, new()
	{
		// Inactive, so its scripts wake when Level.StartNextTask activates it; Player is child 0
		// and Spot child 1, which Program reaches with GetChild (1).
		GameObject task = Make (name, parent, false);
		PlayerConfig config = Make ("Player", task).AddComponent<PlayerConfig> ();
		config.gameObject.AddComponent<T> ();
		config.m_playerName = player;
		config.hasPlayerStartingPoint = true;
		Transform startPoint = Make ("Start", config.gameObject).transform;
		startPoint.position = start;
		startPoint.eulerAngles = new Vector3 (0, startYaw, 0);
		Make ("Spot", task).AddComponent<ParkingController> ().transform.position = spot;
		return task;
	}

	static void Build ()
	{
		// Canvas with the level UI; the vehicle controls come first so that their scripts start first.
		GameObject canvas = Make ("LevelsUI");
		LevelsUIManager ui = canvas.AddComponent<LevelsUIManager> ();
		GameObject levelButtons = Make ("LevelButtons", canvas);
		foreach (float _ in LevelTime)
			Make ("LevelButton", levelButtons);
		GameObject controls = Make ("VehicleControls", canvas);
		// Disabled before activation, so the engine gives it Awake but no Start or Update.
		controls.AddComponent<EVP.VehicleStandardInput> ().enabled = false;
		MyVehicleController vc = controls.AddComponent<MyVehicleController> ();
		// Children are made as wheel 0, tilt 1, buttons 2, the sibling indices that SteeringMode's
		// values follow, so these three Make calls keep that order.
		GameObject options = Make ("SteeringOptions", controls);
		vc.SteeringWheelUI = Make ("SteeringWheel", options);
		vc.SteeringWheelUI.AddComponent<SteeringWheel> ();
		Make ("Tilt", options);
		vc.SteeringButtonsUI = Make ("SteeringButtons", options);
		vc.RaceUI = Make ("Race", controls);
		vc.BrakeUI = Make ("Brake", controls);
		vc.GearUI = Make ("Gear", controls);
		vc.ForwardGearUI = Make ("Forward", vc.GearUI);
		vc.ReverseGearUI = Make ("Reverse", vc.GearUI);
		GameObject[] highlights = new GameObject[6];
		GameObject cameraButtons = Make ("CameraButtons", controls);
		for (int i = 0; i < 6; i++)
			highlights [i] = Make ("Selected" + i, cameraButtons, false);
		cameraButtons.AddComponent<MultipleCameraAnglesUI> ().CameraButtonsSelected = Angles (highlights);
		ui.VehicleUI = new [] { controls };
		ui.StoryModeUI = new [] { Make ("StoryModeUI", canvas) };
		ui.OpenWorldUI = new [] { Make ("OpenWorldUI", canvas) };
		ui.minimapCanvas = Make ("Minimap", canvas);
		ui.Canvases = new [] { ui.minimapCanvas };
		ui.healthBar = Make ("HealthBar", canvas).AddComponent<Image> ();
		ui.LeftIndicatorOnButton = Make ("LeftIndicatorOn", canvas, false);
		ui.RightIndicatorOnButton = Make ("RightIndicatorOn", canvas, false);
		ui.BothIndicatorOnButton = Make ("BothIndicatorOn", canvas, false);
		ui.HeadLightsOnButton = Make ("HeadLightsOn", canvas, false);
		ui.ParkingBar = Make ("ParkingBar", canvas, false);
		ui.ParkingBarImage = Make ("Fill", Make ("Frame", ui.ParkingBar)).AddComponent<Image> ();
		ui.ParkingBar.AddComponent<ParkingBarLoaded> ();
		// Starts hidden; EnableBlinkPanel shows it, and after blinkTime it moves the level to its
		// next task and hides itself.
		ui.blinkPanel = Make ("BlinkPanel", canvas, false).AddComponent<ResetBlink> ();
		ui._timer = Make ("Timer", canvas).AddComponent<Timer> ();
		// ScreenName.none gets no screen, so Screens [i - 1] holds names [i]: ten values give nine
		// hidden screens, each named after its value.
		ScreenName[] names = (ScreenName[])System.Enum.GetValues (typeof (ScreenName));
		ui.Screens = new DialogScreen[names.Length - 1];
		for (int i = 1; i < names.Length; i++)
			ui.Screens [i - 1] = new DialogScreen { _ScreenName = names [i], ScreenObject = Make (names [i].ToString (), canvas, false) };
		canvas.AddComponent<AudioSource> ();

		GameObject sounds = Make ("SoundManager");
		SoundManager sm = sounds.AddComponent<SoundManager> ();
		sm.soundSource = sounds.AddComponent<AudioSource> ();
		sm.indicatorSource = sounds.AddComponent<AudioSource> ();
		sm.indicatorSource.clip = new AudioClip { name = "Indicator" };
		sm.levelFailClip = new AudioClip { name = "LevelFail" };
		sm.timesUpClip = new AudioClip { name = "TimesUp" };
		sm.levelCompleteClip = new AudioClip { name = "LevelComplete" };
		GameObject plugins = Make ("Plugins");
		// Plugins is the first root activated, so isPluginInitialized is set before the other
		// roots wake.
		plugins.AddComponent<PluginsInitialization> ();

		GameObject soldier = Make ("Soldier");
		soldier.tag = GameConstants.TAG_CHARACTER;
		soldier.AddComponent<Rigidbody> ();
		soldier.AddComponent<Collider> ();

		GameObject van = Make ("Van");
		van.tag = GameConstants.TAG_VAN;
		van.AddComponent<EVP.VehicleController> ();
		// Starts kinematic; Program reports the van as free only once isKinematic is cleared.
		van.AddComponent<Rigidbody> ().isKinematic = true;
		van.AddComponent<Collider> ();
		LightsController lights = van.AddComponent<LightsController> ();
		lights.IndicatorLeftLight = Make ("IndicatorLeft", van).AddComponent<Light> ();
		lights.IndicatorRightLight = Make ("IndicatorRight", van).AddComponent<Light> ();
		lights.HeadLight = Make ("HeadLight", van, false);
		lights.BrakeLightsOnMaterial = new Material { name = "BrakeLightsOn" };
		lights.BrakeLightsOffMaterial = new Material { name = "BrakeLightsOff" };
		CrashController crash = van.AddComponent<CrashController> ();
		crash.body = Make ("Body", van).transform;
		lights.BrakeLightsRenderer = crash.body.gameObject.AddComponent<Renderer> ();
		crash.fire = Make ("Fire", van);
		Make ("Flames", crash.fire, false);
		van.AddComponent<bl_MiniMapItem> ();
		GameObject anglesObject = Make ("CameraAngles", van);
		GameObject[] views = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			views [i] = Make ("View" + i, anglesObject);
			MyVehicleViewConfig view = views [i].AddComponent<MyVehicleViewConfig> ();
			// Views 0 to 3 are Fixed and 4 and 5 are SmoothFollow; the height ratio grows by 0.1
			// per view, so the top view (3) gets about 0.3 and the back view (5) about 0.5.
			view.mode = i < 4 ? EVP.VehicleCameraController.Mode.Fixed : EVP.VehicleCameraController.Mode.SmoothFollow;
			view.viewHeightRatio = 0.1f * i;
		}
		anglesObject.AddComponent<VehicleCameraAnglesConfig> ().m_cameraAngles = Angles (views);

		// Each level: the soldier walks to the spot where the van stands, then drives it to its parking spot.
		GameObject game = Make ("GameController");
		GameController gc = game.AddComponent<GameController> ();
		gc.cameraController = Make ("Camera", game).AddComponent<EVP.VehicleCameraController> ();
		gc.m_playerController = game.AddComponent<PlayerController> ();
		gc.m_playerController.Soldier = soldier;
		// The only vehicle, so PlayerName.Van (1) maps to Vehicles [0].
		gc.m_playerController.Vehicles = new [] { new Vehicle { VehicleObject = van } };
		gc.m_levelController = game.AddComponent<LevelsController> ();
		// The same array as LevelTime, so levelTime.Length equals the number of levels built
		// below.
		gc.m_levelController.levelTime = LevelTime;
		gc.m_levelController._timerScript = ui._timer;
		gc.m_levelController.levels = new Level[LevelTime.Length];
		// Each level gets its own two tasks with the same positions: the soldier walks from
		// (0,0,-10) to the origin, where the van then starts at yaw 270 and parks at (20,0,30).
		for (int l = 0; l < LevelTime.Length; l++) {
			GameObject soldierTask = MakeTask<SoldierMoveTaskController> ("SoldierTask", game, PlayerName.Soldier, new Vector3 (0, 0, -10), 0, new Vector3 ());
			GameObject drivingTask = MakeTask<DrivingTaskController> ("DrivingTask", game, PlayerName.Van, new Vector3 (), 270, new Vector3 (20, 0, 30));
			gc.m_levelController.levels [l] = new Level { Tasks = new [] { soldierTask, drivingTask } };
		}

		// Activated in this order, so each root's scripts get Awake and OnEnable before the next
		// root's; Start for the active ones comes on the first Engine.Run frame.
		foreach (GameObject root in new [] { plugins, canvas, sounds, soldier, van, game })
			root.SetActive (true);
	}
}

// Each test loads the example's gameplay scene and presses what a player presses. The engine's state
// is static, so the tests run one after another in this one class.
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Each accessor reads the singleton again on every use because Restart and scene loads replace
	/// these objects. A cached reference would point at a destroyed one, as the restart check shows
	/// when the old controller compares false.
	/// </summary>
	static LevelsUIManager UI { get { return LevelsUIManager.instance; } }
	static GameController Game { get { return GameController.instance; } }
	static MyVehicleController Controls { get { return MyVehicleController.instance; } }
	/// <summary>
	/// The van is the first vehicle of the player controller. Its EVP VehicleController is where
	/// the UI's throttle, brake and steer values end up, so the tests assert on that component.
	/// </summary>
	static GameObject Van { get { return Game.m_playerController.Vehicles [0].VehicleObject; } }
	static EVP.VehicleController Inputs { get { return Van.GetComponent<EVP.VehicleController> (); } }
	/// <summary>
	/// This checks activeSelf, not activeInHierarchy, so a screen counts as shown even if a parent
	/// is inactive.
	/// </summary>
	static bool Shown (ScreenName name) { return UI.getScreenObject (name).activeSelf; }
	/// <summary>
	/// Yields the clip only while the source is playing and null otherwise, so Assert.Same against
	/// a clip fails once the sound has stopped.
	/// </summary>
	static AudioClip SoundPlaying { get { return SoundManager.instance.soundSource.isPlaying ? SoundManager.instance.soundSource.clip : null; } }
	/// <summary>
	/// A task's second child is the parking spot object that receives the trigger messages these
	/// tests send directly.
	/// </summary>
	static GameObject Spot (int task) { return Game.m_levelController.m_level.Tasks [task].transform.GetChild (1).gameObject; }

	/// <summary>
	/// Runs 0.1 s so the scene's startup code runs, then ChangeTask moves from the first, on-foot
	/// task to the van. The van's body stays kinematic for about 2 s after that, so this helper
	/// alone does not free it for physics.
	/// </summary>
	static void LoadDriving (int level = 1, SteeringMode steering = SteeringMode.SteeringWheel)
	{
		GameplayScene.Load (level, 0, steering);
		Engine.Run (0.1f);
		Game.m_levelController.ChangeTask ();
		Engine.Run (0.1f);
	}

	/// <summary>
	/// Redirects Console.Out to capture what the game writes, such as analytics, OpenURL and ad
	/// calls. The finally restores the console even when the action throws, so later tests do not
	/// write into this buffer.
	/// </summary>
	static string Logged (System.Action act)
	{
		TextWriter console = System.Console.Out;
		StringWriter log = new StringWriter ();
		System.Console.SetOut (log);
		try {
			act ();
		} finally {
			System.Console.SetOut (console);
		}
		return log.ToString ();
	}

	/// <summary>
	/// Turns the spot, puts the van `distance` units along x from it, sets the van's yaw and a z
	/// velocity of `speed`, then sends OnTriggerStay directly instead of waiting for a physics
	/// contact.
	/// </summary>
	static void Park (float spotYaw, float vanYaw, float distance, float speed)
	{
		GameObject spot = Spot (1);
		spot.transform.eulerAngles = new Vector3 (0, spotYaw, 0);
		Van.transform.position = new Vector3 (spot.transform.position.x + distance, 0, spot.transform.position.z);
		Van.transform.eulerAngles = new Vector3 (0, vanYaw, 0);
		Van.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, speed);
		spot.SendMessage ("OnTriggerStay", Van.GetComponent<Collider> ());
	}

	/// <summary>
	/// The first task is on foot: the soldier starts as the player at z = -10 with the van
	/// inactive, and the race UI is hidden. After 2 s the soldier's body is kinematic.
	/// </summary>
	[Fact]
	public void TaskStart_PlacesThePlayerAndConnectsTheVehicle ()
	{
		GameplayScene.Load ();
		Engine.Run (0.1f);
		PlayerController players = Game.m_playerController;
		Assert.Same (players.Soldier, players.m_player);
		Assert.False (Van.activeSelf);
		Assert.Equal (-10, players.Soldier.transform.position.z);
		Assert.False (Controls.RaceUI.activeInHierarchy);
		Engine.Run (2f);
		Assert.True (players.Soldier.GetComponent<Rigidbody> ().isKinematic);

		// ChangeTask swaps the player to the van at yaw 270, retargets input and camera, shows the
		// race UI and keeps the van kinematic until a little over 2 s have passed.
		Game.m_levelController.ChangeTask ();
		Assert.Same (Van, players.m_player);
		Assert.False (players.Soldier.activeSelf);
		Assert.Equal (270, Van.transform.eulerAngles.y);
		Assert.Same (Inputs, Controls.vehicleStandardInput.target);
		Assert.Same (Van.transform, Game.cameraController.target);
		Assert.True (Controls.RaceUI.activeInHierarchy);
		Assert.True (Van.GetComponent<Rigidbody> ().isKinematic);
		Engine.Run (2.1f);
		Assert.False (Van.GetComponent<Rigidbody> ().isKinematic);
	}

	/// <summary>
	/// With the second load argument set to 1, the van is the player straight after loading, with
	/// no ChangeTask call.
	/// </summary>
	[Fact]
	public void TaskStart_InFreePlayTakesTheChosenVehicleForEveryTask ()
	{
		GameplayScene.Load (1, 1);
		Engine.Run (2.1f);
		Assert.Same (Van, Game.m_playerController.m_player);
		Assert.Same (Inputs, Controls.vehicleStandardInput.target);
		Assert.True (Van.GetComponent<Rigidbody> ().isKinematic);
	}

	[Fact]
	public void Driving_ThrottleBrakeAndTheSteeringOptions ()
	{
		LoadDriving ();
		// The brake sets handbrake to 1, and any throttle input clears it back to 0.
		Controls.BrakeInput (true);
		Assert.Equal (1, Inputs.handbrakeInput);
		Controls.ThrottleInput (1);
		Assert.Equal (1, Inputs.throttleInput);
		Assert.Equal (0, Inputs.handbrakeInput);
		Transform options = Controls.SteeringButtonsUI.transform.parent;
		// The three children are the steering option panels; in wheel mode only the first one is
		// active.
		Assert.Equal (new [] { true, false, false }, new [] { options.GetChild (0).gameObject.activeSelf, options.GetChild (1).gameObject.activeSelf, options.GetChild (2).gameObject.activeSelf });
		SteeringWheel wheel = Controls.SteeringWheelUI.GetComponent<SteeringWheel> ();
		// A 100-pixel drag to the left gives half lock, -0.5. Releasing the wheel returns the
		// steering to 0 within 1 s.
		wheel.OnDrag (new PointerEventData { delta = new Vector2 (-100, 0) });
		Engine.Run (0);
		Assert.Equal (-0.5f, Inputs.steerInput);
		wheel.OnPointerUp (new PointerEventData ());
		Engine.Run (1f);
		Assert.Equal (0, Inputs.steerInput);

		LoadDriving (1, SteeringMode.Tilt);
		Assert.False (Controls.SteeringWheelUI.activeSelf);
		Assert.True (Controls.SteeringButtonsUI.transform.parent.GetChild (1).gameObject.activeSelf);
		// In tilt mode the x acceleration of 0.25 is passed through unchanged as steer 0.25.
		Input.acceleration = new Vector3 (0.25f, 0, 0);
		Engine.Run (0);
		Assert.Equal (0.25f, Inputs.steerInput);

		LoadDriving (1, SteeringMode.SteeringButtons);
		// Holding the left button brings steering to full lock, -1, within 0.5 s.
		Controls.ButtonSteerInput (-1);
		Engine.Run (0.5f);
		Assert.Equal (-1, Inputs.steerInput);
	}

	[Fact]
	public void Driving_ReverseGearAndHiddenControls ()
	{
		LoadDriving ();
		// In reverse the throttle is negated, so an input of 1 becomes -1.
		Controls.ToggleGear ();
		Assert.True (Controls.ReverseGearUI.activeSelf);
		Controls.ThrottleInput (1);
		Assert.Equal (-1, Inputs.throttleInput);
		Controls.ToggleGear ();
		// The sequence is reverse, forward, hide the gear UI, toggle. Ending in forward shows that
		// toggling is ignored while the gear UI is hidden.
		Controls.GearUI.SetActive (false);
		Controls.ToggleGear ();
		Assert.True (Controls.isForward);
		Assert.True (Controls.ForwardGearUI.activeSelf);
		// With the vehicle UI hidden, throttle input is dropped and stays 0.
		UI.ActivateVehicleUI (false);
		Controls.ThrottleInput (1);
		Assert.Equal (0, Inputs.throttleInput);
	}

	[Fact]
	public void CameraAngles_HighlightTheButtonAndPointTheCameraAtTheView ()
	{
		LoadDriving ();
		MultipleCameraAnglesUI cameraAngles = UI.m_multipleCameraAngles;
		CameraAngles views = Van.GetComponentInChildren<VehicleCameraAnglesConfig> ().m_cameraAngles;
		// Selecting Top deselects Left. The camera then follows the view's transform in Fixed mode
		// and takes its view height ratio from MyVehicleViewConfig. Back uses SmoothFollow.
		cameraAngles.SetLeftCamera ();
		cameraAngles.SetTopCamera ();
		Assert.False (cameraAngles.CameraButtonsSelected.LeftCamera.activeSelf);
		Assert.True (cameraAngles.CameraButtonsSelected.TopCamera.activeSelf);
		Assert.Same (views.TopCamera.transform, Game.cameraController.target);
		Assert.Same (views.TopCamera.transform, Game.cameraController.targetFixedPosition);
		Assert.Equal (EVP.VehicleCameraController.Mode.Fixed, Game.cameraController.mode);
		Assert.Equal (views.TopCamera.GetComponent<MyVehicleViewConfig> ().viewHeightRatio, Game.cameraController.smoothFollowSettings.viewHeightRatio);
		cameraAngles.SetBackCamera ();
		Assert.Same (views.BackCamera.transform, Game.cameraController.target);
		Assert.Equal (EVP.VehicleCameraController.Mode.SmoothFollow, Game.cameraController.mode);

		// A vehicle with no camera angles config: each button lights up, the camera keeps its view.
		Van.GetComponentInChildren<VehicleCameraAnglesConfig> ().gameObject.SetActive (false);
		cameraAngles.SetLeftCamera ();
		cameraAngles.SetRightCamera ();
		cameraAngles.SetFrontReverseCamera ();
		cameraAngles.SetTopCamera ();
		Assert.True (cameraAngles.CameraButtonsSelected.TopCamera.activeSelf);
		// The target is still the back camera chosen before the config was disabled.
		Assert.Same (views.BackCamera.transform, Game.cameraController.target);
	}

	[Fact]
	public void Lights_IndicatorsBlinkWithTheirSoundAndHeadAndBrakeLightsSwitch ()
	{
		LoadDriving ();
		LightsController lights = Van.GetComponent<LightsController> ();
		// The brake lights start with the off material, and switching them swaps the renderer's
		// material to the on material.
		Assert.Same (lights.BrakeLightsOffMaterial, lights.BrakeLightsRenderer.material);
		lights.SwitchBrakeLights (true);
		Assert.Same (lights.BrakeLightsOnMaterial, lights.BrakeLightsRenderer.material);

		UI.LeftIndicatorOn (true);
		Engine.Run (0.1f);
		Assert.True (UI.LeftIndicatorOnButton.activeSelf);
		Assert.True (lights.IndicatorLeftLight.intensity > 0);
		Assert.True (SoundManager.instance.indicatorSource.isPlaying);
		// Turning on the right indicator turns the left one off, button and light.
		// BothIndicatorOn(false) clears both and stops the indicator sound.
		UI.RightIndicatorOn (true);
		Engine.Run (0.1f);
		Assert.False (UI.LeftIndicatorOnButton.activeSelf);
		Assert.Equal (0, lights.IndicatorLeftLight.intensity);
		Assert.True (lights.IndicatorRightLight.intensity > 0);
		UI.BothIndicatorOn (false);
		Engine.Run (0.1f);
		Assert.Equal (0, lights.IndicatorRightLight.intensity);
		Assert.False (SoundManager.instance.indicatorSource.isPlaying);

		UI.HeadLightsOn (true);
		Assert.True (lights.HeadLight.activeSelf);
		Assert.True (UI.HeadLightsOnButton.activeSelf);
	}

	[Fact]
	public void Parking_SoldierBlinksOnThenTheParkedVanCompletesTheLevel ()
	{
		GameplayScene.Load ();
		Engine.Run (2.1f);
		// The soldier reaching spot 0 shows the blink panel for under 0.6 s and advances to the
		// last task.
		Spot (0).SendMessage ("OnTriggerEnter", Game.m_playerController.Soldier.GetComponent<Collider> ());
		Assert.True (UI.blinkPanel.gameObject.activeSelf);
		Engine.Run (0.6f);
		Assert.False (UI.blinkPanel.gameObject.activeSelf);
		Assert.True (Game.m_levelController.m_level.isLastTask);

		GameObject spot = Spot (1);
		// The spot is at yaw 0 and the van at yaw 270, centred and still, which counts as parked
		// and shows the parking bar.
		Park (0, 270, 0, 0);
		Assert.True (UI.ParkingBar.activeSelf);
		string log = Logged (() => Engine.Run (2f));
		// After 2 s parked, the spot is destroyed; a destroyed Unity object compares false. The
		// level complete screen, its sound and a "Complete Level:1" analytics line follow.
		Assert.False (spot);
		Assert.False (UI.ParkingBar.activeSelf);
		Assert.True (Shown (ScreenName.LevelCompleteScreen));
		Assert.Same (SoundManager.instance.levelCompleteClip, SoundPlaying);
		Assert.Contains ("GameAnalytics: Complete Level:1", log);
	}

	[Fact]
	public void Parking_SoldierInASpotOnTheLastTaskCompletesAtOnce ()
	{
		LoadDriving ();
		// The message is sent to spot 1 directly even though the soldier is inactive by now. On
		// the last task this completes the level within one frame.
		Spot (1).SendMessage ("OnTriggerEnter", Game.m_playerController.Soldier.GetComponent<Collider> ());
		Engine.Run (0);
		Assert.True (Shown (ScreenName.LevelCompleteScreen));
	}

	[Theory]
	[InlineData (90, 0, 0, 0, true)]      // facing the spot's way
	[InlineData (90, 180, 0, 0, true)]    // the other way round
	[InlineData (0, 275, 2.9f, 0, true)]  // across 0/360 degrees, from either side
	[InlineData (0, 255, 0, 0, true)]
	[InlineData (0, 95, 0, 0, true)]      // across 0/360, the other way round, from either side
	[InlineData (0, 85, 0, 0, true)]
	[InlineData (90, 30, 0, 0, false)]    // 30 degrees off
	[InlineData (90, 0, 3.1f, 0, false)]  // too far
	[InlineData (90, 0, 0, 0.3f, false)]  // still moving
	public void Parking_AcceptsAStillVehicleWithin3UnitsAnd20DegreesEitherWay (float spotYaw, float vanYaw, float distance, float speed, bool parks)
	{
		// The cases expect accepted headings 90 degrees from the spot's yaw in either direction,
		// within 20 degrees. For example, with spot 90, vans at 0 and 180 park but 30 does not;
		// with spot 0, vans at 255, 275, 85 and 95 all park.
		LoadDriving ();
		Park (spotYaw, vanYaw, distance, speed);
		Assert.Equal (parks, UI.ParkingBar.activeSelf);
	}

	[Fact]
	public void ChangeTask_OnTheLastLevelOpensTheLastLevelScreen ()
	{
		// Level 2 is treated as the last level here: finishing its last task opens the last-level
		// screen after about 1 s instead of the normal complete screen.
		LoadDriving (2);
		Game.m_levelController.ChangeTask ();
		Engine.Run (1.1f);
		Assert.True (Shown (ScreenName.LastLevelCompleteScreen));
		Assert.False (Shown (ScreenName.LevelCompleteScreen));
	}

	[Fact]
	public void PauseResumeRestartMenuAndNextLevel ()
	{
		GameplayScene.Load ();
		Engine.Run (0.1f);
		// Pause stops time and mutes both audio sources, and Resume restores them.
		UI.Pause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shown (ScreenName.PauseScreen));
		Assert.True (SoundManager.instance.soundSource.mute);
		Assert.True (UI.GetComponent<AudioSource> ().mute);
		UI.Resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown (ScreenName.PauseScreen));
		Assert.False (UI.GetComponent<AudioSource> ().mute);

		GameController before = Game;
		UI.Pause ();
		// Restart destroys the old controller and builds a new one, with time running again.
		// GotoNextLevel makes level 2 current, which picks the zero-based entry levels[1].
		UI.Restart ();
		Assert.False (before);
		Assert.True (Game);
		Assert.Equal (1, Time.timeScale);
		UI.GotoNextLevel ();
		Engine.Run (0.1f);
		Assert.Equal (2, SceneController.instance.currentLevel);
		Assert.Same (Game.m_levelController.levels [1], Game.m_levelController.m_level);
		UI.GotoMainMenu ();
		// The main menu drops GameController, while SceneController survives the scene change.
		Assert.Equal (GameConstants.MAIN_MENU_SCENE, SceneManager.GetActiveScene ().name);
		Assert.False (GameController.instance);
		Assert.True (SceneController.instance);
	}

	[Fact]
	public void TimeUp_VideoGivesMoreTimeElseTheTimesUpScreen ()
	{
		GameplayScene.Load ();
		// Running 1.1 s past the level's time ends the timer and pauses on the rewarded video
		// screen. Watching it sets the deadline 120 s after the current time.
		Engine.Run (GameplayScene.LevelTime [0] + 1.1f);
		Timer timer = Game.m_levelController._timerScript;
		Assert.True (timer.TimesUp);
		Assert.True (Shown (ScreenName.TimeRewardedVideoScreen));
		Assert.Equal (0, Time.timeScale);
		UI.WatchVideo ();
		Assert.False (Shown (ScreenName.TimeRewardedVideoScreen));
		Assert.False (timer.TimesUp);
		Assert.Equal (Time.timeSinceLevelLoad + 120f, timer.LevelTime);

		// After 121.1 s more, time runs out again. Dismissing the screen then shows the times up
		// screen, plays its clip and logs a fail.
		Engine.Run (121.1f);
		Assert.True (Shown (ScreenName.TimeRewardedVideoScreen));
		string log = Logged (() => {
			UI.DismissRewardedVideoScreen ();
			Engine.Run (0);
		});
		Assert.True (Shown (ScreenName.TimesUpScreen));
		Assert.Same (SoundManager.instance.timesUpClip, SoundPlaying);
		Assert.Contains ("GameAnalytics: Fail Level:1", log);
	}

	[Fact]
	public void TimeUp_AdSdkInTheSceneGivesNoRewardOfItsOwn ()
	{
		GameplayScene.Load ();
		string log = Logged (() => {
			// The ConsoliAds object is created inside Logged so its ShowRewardedVideo output is
			// captured. No reward arrives by itself, so the screen stays, the timer stays up and
			// time stays stopped.
			new GameObject ("ConsoliAds").AddComponent<ConsoliAds> ();
			Engine.Run (GameplayScene.LevelTime [0] + 1.1f);
			UI.WatchVideo ();
			Engine.Run (1f);
		});
		Assert.Contains ("ShowRewardedVideo", log);
		Assert.True (Shown (ScreenName.TimeRewardedVideoScreen));
		Assert.True (Game.m_levelController._timerScript.TimesUp);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void Health_VideoResumesElseTheGameOverScreen ()
	{
		GameplayScene.Load ();
		Engine.Run (0.1f);
		// Health of 30 out of 120 fills the bar to 30 / 120 = 0.25. The video screen appears after
		// a delay of up to 1.1 s and pauses time.
		UI.SetHealth (30, 120);
		Assert.Equal (0.25f, UI.healthBar.fillAmount);
		UI.ShowHealthRewardedVideoScreen ();
		Engine.Run (1.1f);
		Assert.True (Shown (ScreenName.BulletRewardedVideoScreen));
		Assert.Equal (0, Time.timeScale);
		UI.WatchHealthVideo ();
		Assert.False (Shown (ScreenName.BulletRewardedVideoScreen));
		Assert.Equal (1, Time.timeScale);

		UI.ShowHealthRewardedVideoScreen ();
		Engine.Run (1.1f);
		// Dismissing the health video instead of watching it leads to the game over screen and its
		// fail clip.
		UI.DismissHealthRewardedVideoScreen ();
		Engine.Run (0);
		Assert.True (Shown (ScreenName.GameOverScreen));
		Assert.Same (SoundManager.instance.levelFailClip, SoundPlaying);
	}

	[Fact]
	public void Crash_LightsTheFireThenDestroysTheVehicleButNotItsBody ()
	{
		LoadDriving ();
		// The van is captured before the crash so the destroyed object can still be checked
		// afterwards.
		GameObject van = Van;
		CrashController crash = van.GetComponent<CrashController> ();
		crash.Crash ();
		Engine.Run (0.1f);
		Assert.True (crash.fire.transform.GetChild (0).gameObject.activeSelf);
		// The body is detached from the van, so it survives when the van is destroyed a second
		// later; the van's minimap icon is hidden.
		Assert.Null (crash.body.parent);
		Engine.Run (1f);
		Assert.False (van);
		Assert.True (crash.body);
		Assert.True (van.GetComponent<bl_MiniMapItem> ().isIconHidden);
	}

	[Fact]
	public void RateUs_OnLevel3AndOnLevel7UntilRated ()
	{
		// Clears PlayerPrefs so the check starts with nothing stored.
		PlayerPrefs.DeleteAll ();
		GameplayScene.Load ();
		// Level 5 gets no prompt and level 7 does. After "like it" opens the store URL, level 7 no
		// longer prompts, but level 3 still does.
		SceneController.instance.currentLevel = 5;
		UI.OpenRateUs ();
		Assert.False (Shown (ScreenName.RateUsScreen));
		SceneController.instance.currentLevel = 7;
		UI.OpenRateUs ();
		Assert.True (Shown (ScreenName.RateUsScreen));
		UI.RateUsDismiss ();
		Assert.False (Shown (ScreenName.RateUsScreen));
		UI.OpenRateUs ();
		string log = Logged (UI.RateUsLikeIt);
		Assert.False (Shown (ScreenName.RateUsScreen));
		Assert.Contains ("OpenURL: " + GameConstants.STORE_URL, log);
		UI.OpenRateUs ();
		Assert.False (Shown (ScreenName.RateUsScreen));
		SceneController.instance.currentLevel = 3;
		UI.OpenRateUs ();
		Assert.True (Shown (ScreenName.RateUsScreen));
	}

	[Fact]
	public void Screens_PopUpClosesItselfAndEndScreensStayExclusive ()
	{
		GameplayScene.Load ();
		Engine.Run (0.1f);
		UI.LockScreens (ScreenName.PopUpScreen, false);
		// The pop-up is still shown at 1.9 s and gone by 2.1 s.
		Engine.Run (1.9f);
		Assert.True (Shown (ScreenName.PopUpScreen));
		Engine.Run (0.2f);
		Assert.False (Shown (ScreenName.PopUpScreen));

		UI.LockScreens (ScreenName.LevelCompleteScreen, false);
		// GameOver stays hidden while LevelComplete is active. The "another screen active" check
		// ignores the screen passed in, so it is true for GameOver and false for LevelComplete.
		UI.LockScreens (ScreenName.GameOverScreen, false);
		Assert.False (Shown (ScreenName.GameOverScreen));
		Assert.True (UI.isAnotherScreenActiveInHierarchy (ScreenName.GameOverScreen));
		Assert.False (UI.isAnotherScreenActiveInHierarchy (ScreenName.LevelCompleteScreen));
	}

	[Fact]
	public void UIGroups_ShowAndHideTheirObjects ()
	{
		LoadDriving ();
		UI.ActivateVehicleUI (false);
		UI.ActivateStoryModeUI (false);
		UI.ActivateOpenWorldUI (false);
		// LockCanvases(false) also hides the minimap canvas along with the groups hidden before
		// it.
		UI.LockCanvases (false);
		Assert.False (UI.VehicleUI [0].activeSelf || UI.StoryModeUI [0].activeSelf || UI.OpenWorldUI [0].activeSelf || UI.minimapCanvas.activeSelf);
		UI.ActivateOpenWorldUI (true);
		Assert.True (UI.OpenWorldUI [0].activeSelf);
		UI.LockScreens (ScreenName.PauseScreen, false);
		UI.DeactiveScreen (ScreenName.PauseScreen);
		// The screen object's name matches the enum name, and ScreenName.none maps to no object at
		// all.
		Assert.Equal ("PauseScreen", UI.getScreenObject (ScreenName.PauseScreen).name);
		Assert.False (Shown (ScreenName.PauseScreen));
		Assert.Null (UI.getScreenObject (ScreenName.none));
	}
}

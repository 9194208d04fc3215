// The start: plays the engine's part. It loads the gameplay scene, runs its frames and presses what a
// player presses, then prints what the scripts computed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
	public static void Main ()
	{
		GameplayScene.Load ();
		Engine.Run (2.5f);
		GameController game = GameController.instance;
		LevelsUIManager ui = LevelsUIManager.instance;
		Level level = game.m_levelController.m_level;

		// The soldier walks into his spot; the blink moves on to the driving task.
		GameObject soldier = game.m_playerController.Soldier;
		level.Tasks [0].transform.GetChild (1).gameObject.SendMessage ("OnTriggerEnter", soldier.GetComponent<Collider> ());
		Engine.Run (1f);

		MyVehicleController controls = MyVehicleController.instance;
		controls.ThrottleInput (1);
		controls.ToggleGear ();
		controls.ThrottleInput (1);
		controls.SteeringWheelUI.GetComponent<SteeringWheel> ().OnDrag (new PointerEventData { delta = new Vector2 (100, 0) });
		ui.LeftIndicatorOn (true);
		ui.HeadLightsOn (true);
		ui.m_multipleCameraAngles.SetTopCamera ();
		Engine.Run (2.1f);

		// The van stands still in its spot.
		GameObject van = game.m_playerController.m_player;
		Transform spot = level.Tasks [1].transform.GetChild (1);
		van.transform.position = spot.position;
		van.transform.eulerAngles = new Vector3 (0, 270, 0);
		spot.gameObject.SendMessage ("OnTriggerStay", van.GetComponent<Collider> ());
		Engine.Run (2f);

		EVP.VehicleController inputs = controls.vehicleStandardInput.target;
		Console.WriteLine ("Task under way: " + level.Tasks.First (t => t.activeSelf).name + (level.isLastTask ? " (last)" : ""));
		Console.WriteLine ("Screens shown: " + string.Join (", ", ui.Screens.Where (s => s.ScreenObject.activeSelf).Select (s => s._ScreenName)));
		Console.WriteLine ("Vehicle: throttle " + inputs.throttleInput + ", steer " + inputs.steerInput + ", handbrake " + inputs.handbrakeInput + ", free " + !van.GetComponent<Rigidbody> ().isKinematic);
		Console.WriteLine ("Camera: " + game.cameraController.mode + " at " + game.cameraController.target + ", view height " + game.cameraController.smoothFollowSettings.viewHeightRatio);
	}
}

/*
 * Switches the scene between the soldier and the vehicles. SetPlayer shows only the named player's
 * object and keeps it in m_player, which SetPlayerStartingPoint then moves, so SetPlayer must run
 * first. A value n above Soldier picks Vehicles [n - 1], so Van (1) is Vehicles [0]. SetVehicle
 * points the standard input and camera at that vehicle, stores its index in SceneController, and
 * turns the vehicle UI on or off.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle {
	public GameObject VehicleObject;
}

/// <summary>
/// Shows the task's player and connects the controls, camera and vehicle UI to it.
/// </summary>
public class PlayerController : MonoBehaviour {
	/// <summary>Vehicles [i] is PlayerName i + 1.</summary>
	public Vehicle[] Vehicles;
	public GameObject Soldier;
	[HideInInspector]
	public GameObject m_player;

	public void SetPlayer (PlayerName playerName){
		Soldier.SetActive (playerName == PlayerName.Soldier);
		for (int i = 0; i < Vehicles.Length; i++) {
			Vehicles [i].VehicleObject.SetActive ((int)playerName == i + 1);
		}
		m_player = (playerName == PlayerName.Soldier) ? Soldier : Vehicles [(int)playerName - 1].VehicleObject;
	}

	public void SetPlayerStartingPoint (Transform startingPoint){
		m_player.transform.position = startingPoint.position;
		m_player.transform.eulerAngles = startingPoint.eulerAngles;
	}

	public void SetVehicle (PlayerName playerName){
		bool isVehicle = playerName != PlayerName.Soldier;
		if (isVehicle) {
			SceneController.instance.currentVehicle = (int)playerName - 1;
			GameObject vehicle = Vehicles [SceneController.instance.currentVehicle].VehicleObject;
			MyVehicleController.instance.vehicleStandardInput.target = vehicle.GetComponent<EVP.VehicleController> ();
			GameController.instance.cameraController.target = vehicle.transform;
		}
		LevelsUIManager.instance.ActivateVehicleUI (isVehicle);
	}
}

/*
 * On enable, sets the player through the game controller, picks a starting point from this
 * object's children and sets the vehicle. Two seconds later it makes the player's rigidbody
 * non-kinematic for a driving task, or kinematic for a soldier move task.
 */
using UnityEngine;

public class PlayerConfig : MonoBehaviour
{
	public PlayerName m_playerName;
	public bool hasPlayerStartingPoint;
	Transform playerTransform;
	PlayerController m_playerController;
	GameController gameControllerInstance;
	LevelsUIManager m_levelUIManager;

	void OnEnable()
	{
		Debug.Log ("this:" + this);

		gameControllerInstance = GameController.instance;
		if (!gameControllerInstance)
			return;
		m_playerController = gameControllerInstance.m_playerController;
		m_levelUIManager = LevelsUIManager.instance;
		if (SceneController.instance.modeNumber == 1) {
			// In mode 1 the chosen vehicle index picks the player. For example, vehicle 0 gives
			// PlayerName value 1.
			m_playerName = (PlayerName)(SceneController.instance.currentVehicle + 1);
		}

		m_playerController.SetPlayer(m_playerName);

		if (SceneController.instance.modeNumber == 0) {
			playerTransform = transform.GetChild (0);
		} else {
			// Random.Range with ints excludes the top, so any child index can be drawn.
			playerTransform = transform.GetChild (Random.Range (0, transform.childCount));
		}

		if (hasPlayerStartingPoint) {
			Debug.Log ("playerTransform:" + playerTransform.parent);
			m_playerController.SetPlayerStartingPoint(playerTransform);
		}

		m_playerController.SetVehicle (m_playerName);
		Invoke ("PauseVehicle", 2f);
	}
	void PauseVehicle(){
		if (GetComponent<DrivingTaskController> ()) {
			m_playerController.m_player.GetComponent<Rigidbody> ().isKinematic = false;
		} else if (GetComponent<SoldierMoveTaskController> ()) {
			m_playerController.m_player.GetComponent<Rigidbody> ().isKinematic = true;
		}
	}
}

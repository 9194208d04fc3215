using UnityEngine;

/// <summary>
/// The gameplay scene's root: the way into its levels, players and camera.
/// </summary>
public class GameController : MonoBehaviour {
	public static GameController instance = null;
	public LevelsController m_levelController;
	public PlayerController m_playerController;
	public EVP.VehicleCameraController cameraController;

	void Awake (){
		if (instance == null) {
			instance = this;
		}
	}
}

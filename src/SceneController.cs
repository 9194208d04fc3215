using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Kept across scene loads; holds what the menus chose and loads the scenes.
/// </summary>
public class SceneController : MonoBehaviour {
	public static SceneController instance = null;
	/// <summary>Counted from 1.</summary>
	public int currentLevel = 1;
	/// <summary>0: story tasks, 1: free play with the chosen vehicle.</summary>
	public int modeNumber;
	/// <summary>Index into PlayerController.Vehicles.</summary>
	public int currentVehicle;
	public int CurrentSteeringMode;

	void Awake (){
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}
	public void GotoMainMenu (){
		SceneManager.LoadScene (GameConstants.MAIN_MENU_SCENE);
	}
	public void ReloadScene (){
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}
	public void PreviousScene (){
		SceneManager.LoadScene (GameConstants.GAMEPLAY_SCENE);
	}
}

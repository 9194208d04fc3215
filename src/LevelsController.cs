using System.Collections;
using UnityEngine;

/// <summary>
/// Runs the chosen level's tasks one after another and opens the level-complete screen after the last.
/// </summary>
public class LevelsController : MonoBehaviour {
	/// <summary>Seconds allowed per level.</summary>
	public float[] levelTime;
	public Level[] levels;
	public Timer _timerScript;
	public float levelCompleteWaitTime = 1f;
	[HideInInspector]
	public Level m_level;

	void Start (){
		int levelIndex = SceneController.instance.currentLevel - 1;
		m_level = levels [levelIndex];
		_timerScript.LevelTime = levelTime [levelIndex];
		m_level.StartNextTask ();
	}

	public void ChangeTask (){
		if (m_level.isLastTask) {
			StartCoroutine (CompleteLevel ());
		} else {
			m_level.StartNextTask ();
		}
	}

	IEnumerator CompleteLevel (){
		yield return new WaitForSeconds (levelCompleteWaitTime);
		if (SceneController.instance.currentLevel < levelTime.Length) {
			LevelsUIManager.instance.LockScreens (ScreenName.LevelCompleteScreen, false);
		} else {
			LevelsUIManager.instance.LockScreens (ScreenName.LastLevelCompleteScreen, false);
		}
	}
}

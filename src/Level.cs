using UnityEngine;

/// <summary>
/// A level's tasks, run one after another. Each task object holds the PlayerConfig object and the
/// task's parking spots; activating it sets its player up.
/// </summary>
[System.Serializable]
public class Level {
	public GameObject[] Tasks;
	int currentTask = -1;

	public bool isLastTask {
		get {
			return currentTask == Tasks.Length - 1;
		}
	}

	public void StartNextTask (){
		if (currentTask >= 0) {
			Tasks [currentTask].SetActive (false);
		}
		currentTask++;
		Tasks [currentTask].SetActive (true);
	}
}

using UnityEngine;

/// <summary>
/// Opens the time-rewarded screen once level time passes LevelTime.
/// </summary>
public class Timer : MonoBehaviour {
	[HideInInspector]
	public float LevelTime;
	[HideInInspector]
	public bool TimesUp;
	/// <summary>The level time at which the run ended.</summary>
	[HideInInspector]
	public float LevelCompleteTime;

	void Update (){
		if (!TimesUp && Time.timeSinceLevelLoad > LevelTime) {
			TimesUp = true;
			LevelsUIManager.instance.ShowTimeRewardedVideoScreen ();
		}
	}
	public void SetLevelCompleteTime (){
		LevelCompleteTime = Time.timeSinceLevelLoad;
	}
}

/*
 * Pairs each dialog screen's name with its object; ScreenName's first value, none, stands for no
 * screen.
 */
using UnityEngine;

public enum ScreenName {
	none,
	PauseScreen,
	TimesUpScreen,
	GameOverScreen,
	BulletRewardedVideoScreen,
	TimeRewardedVideoScreen,
	LevelCompleteScreen,
	LastLevelCompleteScreen,
	RateUsScreen,
	PopUpScreen
}

[System.Serializable]
public class DialogScreen {
	public ScreenName _ScreenName;
	public GameObject ScreenObject;
	[HideInInspector]
	public bool isActive;
}

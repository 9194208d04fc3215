using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class LevelsUIManager : MonoBehaviour
{
	public static LevelsUIManager instance = null; 
	public GameObject changeTaskButton;
	public GameObject[] Canvases;
	public DialogScreen[] Screens;
	public Timer _timer;
	bool isTimeReward;

	MultipleCameraAnglesUI multipleCameraAngles;
public	MultipleCameraAnglesUI m_multipleCameraAngles
	{
		get
		{
			if (!multipleCameraAngles)
			{
				multipleCameraAngles = GetComponentInChildren<MultipleCameraAnglesUI> ();
			}
			return multipleCameraAngles;
		}
	}

	public ResetBlink blinkPanel;
	[Space(5)]
	public Image ParkingBarImage;
	[Header("Parking Bar")]
	public GameObject ParkingBar;
	public Image healthBar;
	public GameObject[] VehicleUI;
	public GameObject[] StoryModeUI;
	public GameObject[] OpenWorldUI;
	public GameObject minimapCanvas;
	public bool isJointBroken;
	[Space(10)]
	public GameObject DetailedControlsUI;
	[Space(10)]
	[Header("Indicators")]
	public GameObject LeftIndicatorOnButton;
	public GameObject RightIndicatorOnButton;
	public GameObject BothIndicatorOnButton;
	[Space(10)]
	[Header("Head Lights")]
	public GameObject HeadLightsOnButton;

	[HideInInspector]
	public ScreenName currentScreen = ScreenName.none;


	[HideInInspector]
	public bool isRateUsActive = true;

	void Awake (){
		if(changeTaskButton)
			changeTaskButton.SetActive (false);
		isJointBroken = false;
		if (instance == null)
		{
			instance = this;
		}
		AdsManager.LoadInterstitial (AdsManager.Action.LevelWin);
		AdsManager.LoadInterstitial (AdsManager.Action.LevelFail);
		AdsManager.LoadRewardedVideo (AdsManager.Action.LevelFail);
	}
	void RegisterRewardCallBack(){
		#if UNITY_ANDROID || UNITY_IPHONE
		ConsoliAds.onRewardedVideoAdCompletedEvent += onRewardedVideoCompleted;
		#endif
	}
	private void UnRegisterRewardCallBack(){
		#if UNITY_ANDROID || UNITY_IPHONE
		ConsoliAds.onRewardedVideoAdCompletedEvent -= onRewardedVideoCompleted;
		#endif
	}
	private void onRewardedVideoCompleted()
	{
		if (!PluginsInitialization.isRewarded) {
			RewardedVideoComp ();
			PluginsInitialization.isRewarded = true;
		}
	}
	void OnEnable(){
		RegisterRewardCallBack ();
	}
	void OnDisable(){
		UnRegisterRewardCallBack ();
	}



	private void RewardedVideoComp(){
		if (isTimeReward) {
			GetReward ();
		} else {
			GetHealthReward ();
		}
	}
	void Start (){
	}
	public void LockCanvases(bool shouldEnable){
		for (int i = 0; i < Canvases.Length; i++) {
			Canvases [i].SetActive (shouldEnable);
		}
	}
	public void GetReward(){
		instance.setIsScreenActive(ScreenName.TimesUpScreen, false);
		instance.setIsScreenActive(ScreenName.TimeRewardedVideoScreen, false);
		GameController.instance.m_levelController._timerScript.TimesUp = false;
		GameController.instance.m_levelController._timerScript.LevelTime= Time.timeSinceLevelLoad + 120f;
		Resume ();

	}
	public void GetHealthReward(){
		instance.setIsScreenActive(ScreenName.GameOverScreen, false);
		instance.setIsScreenActive(ScreenName.BulletRewardedVideoScreen, false);
		Debug.Log ("Set this");
		Resume ();
	}
	public void NoRewardForUser(){
		LockScreens (ScreenName.TimesUpScreen, false);
	}
	public void NoHealthRewardForUser(){
		setIsScreenActive(ScreenName.BulletRewardedVideoScreen, false);
		LockScreens (ScreenName.GameOverScreen, false);
	}

	public void PopUpScreenOk(){
		DeactiveScreen (ScreenName.PopUpScreen);
	}

	public GameObject getScreenObject(ScreenName _uiName)
	{
		for (int i = 0; i < Screens.Length; i++)
		{
			if (Screens[i]._ScreenName == _uiName)
			{
				return Screens[i].ScreenObject;
			}
		}
		return null;
	}
	public bool getIsScreenActive(ScreenName _uiName)
	{
		for (int i = 0; i < Screens.Length; i++)
		{
			if (Screens[i]._ScreenName == _uiName)
			{
				return Screens[i].isActive;
			}
		}
		return false;
	}
	void setIsScreenActive (ScreenName _uiName, bool _isActive)
	{
		for (int i = 0; i < Screens.Length; i++)
		{
			if (Screens[i]._ScreenName == _uiName)
			{
				if(_uiName == ScreenName.TimesUpScreen || _uiName == ScreenName.GameOverScreen || _uiName == ScreenName.BulletRewardedVideoScreen || _uiName == ScreenName.TimeRewardedVideoScreen|| _uiName == ScreenName.LevelCompleteScreen || _uiName == ScreenName.LastLevelCompleteScreen){
					if(!isAnotherScreenActiveInHierarchy (_uiName)){
						Screens[i].isActive = _isActive;
						break;
					}
				}
			}
		}
	}
	public void LockScreens(ScreenName _screenName, bool shouldHideOtherScreens, float showInTime = 0f)
	{
		setIsScreenActive (_screenName, true);
			
		for (int i = 0; i < Screens.Length; i++)
		{
			if (Screens[i]._ScreenName == _screenName)
			{
				if(_screenName == ScreenName.TimesUpScreen || _screenName == ScreenName.GameOverScreen || _screenName == ScreenName.BulletRewardedVideoScreen || _screenName == ScreenName.TimeRewardedVideoScreen|| _screenName == ScreenName.LevelCompleteScreen || _screenName == ScreenName.LastLevelCompleteScreen){
					if(!isAnotherScreenActiveInHierarchy (_screenName)){
						Screens[i].ScreenObject.SetActive(true);
						OpenRateUs();
					}
				} else{
					Screens[i].ScreenObject.SetActive(true);
					if(_screenName == ScreenName.PopUpScreen){
						Invoke ("PopUpScreenOk", 2f);
					}

				}
				if(_screenName == ScreenName.TimesUpScreen || _screenName == ScreenName.GameOverScreen || _screenName == ScreenName.LevelCompleteScreen || _screenName == ScreenName.LastLevelCompleteScreen){

					AdsManager.ShowInterstitial (AdsManager.Action.LevelFail);

				}
			} else if (shouldHideOtherScreens)
			{
				Screens [i].ScreenObject.SetActive (false);
				
			}
		}
		StartCoroutine (PlayScreenSounds (_screenName));

	}

	public void OpenRateUs(){
		int levelNumber = SceneController.instance.currentLevel;
		if (levelNumber == 3 || (levelNumber == 7 && !(PlayerPrefs.HasKey ("RateUs")))) {
			LockScreens (ScreenName.RateUsScreen, false);
		}
	}
	public IEnumerator PlayScreenSounds(ScreenName _screenName)
	{
		yield return new WaitForSeconds(0f);

		if (_screenName == ScreenName.GameOverScreen) {
			SoundManager.instance.SetLevelFailSound();
			GameAnalytics.NewProgressionEvent (GAProgressionStatus.Fail, "Level:", SceneController.instance.modeNumber * this.transform.GetChild (0).childCount + SceneController.instance.currentLevel + "");
		}
		if (_screenName == ScreenName.TimesUpScreen) {
			SoundManager.instance.SetTimesUpSound();
			GameAnalytics.NewProgressionEvent (GAProgressionStatus.Fail, "Level:", SceneController.instance.modeNumber * this.transform.GetChild (0).childCount + SceneController.instance.currentLevel + "");
		}
		if (_screenName == ScreenName.LevelCompleteScreen || _screenName == ScreenName.LastLevelCompleteScreen) {
			SoundManager.instance.SetLevelCompleteSound();
			GameAnalytics.NewProgressionEvent (GAProgressionStatus.Complete, "Level:", SceneController.instance.modeNumber * this.transform.GetChild (0).childCount + SceneController.instance.currentLevel + "");
		}

	}


	public void DeactiveScreen(ScreenName _screenName){
		for (int i = 0; i < Screens.Length; i++) {
			if (Screens [i]._ScreenName == _screenName) {
				Screens [i].ScreenObject.SetActive (false);
			}
		}
	}

	public void GotoMainMenu(){
		Time.timeScale = 1;
		SceneController.instance.GotoMainMenu ();

	}
	public void Restart(){
		Time.timeScale = 1;
		SceneController.instance.ReloadScene ();
	}
	public void Resume(){
		DeactivateScreens();
		Debug.Log ("Resume");
		Time.timeScale = 1;
		LockScreens (ScreenName.none, true);
		if (SoundManager.instance) {
			SoundManager.instance.MuteSounds (false);
			SoundManager.instance.MuteMusic (GetComponent<AudioSource>(), false);
		}
	}

	public void DeactivateScreens(){
		setIsScreenActive (ScreenName.GameOverScreen, false);
		setIsScreenActive (ScreenName.BulletRewardedVideoScreen, false);
		setIsScreenActive (ScreenName.TimesUpScreen, false);
		setIsScreenActive (ScreenName.TimeRewardedVideoScreen, false);
		setIsScreenActive (ScreenName.LevelCompleteScreen, false);
		setIsScreenActive (ScreenName.LastLevelCompleteScreen, false);

	}

	public void GotoNextLevel(){
		SceneController.instance.currentLevel++;
		SceneController.instance.PreviousScene();
	}

	public void RateUs()
	{
		GameConstants.RateUs ();
	}

	public void RateUsLikeIt()
	{
		RateUsDismiss();
		RateUs();
	}

	public void RateUsDismiss()
	{
		isRateUsActive = false;
		DeactiveScreen (ScreenName.RateUsScreen);
	}

	public void PauseGameforVideo(){
		Debug.Log("pause game for video");
		SoundManager.instance.MuteSounds (true);
		SoundManager.instance.MuteMusic (GetComponent<AudioSource> (), true);
		Time.timeScale = 0;
		Debug.Log ("Time.timeScale:"+Time.timeScale);
	}
	public void Pause()
	{
		Debug.Log ("PAUSE HERE");
		if (SoundManager.instance) {
			SoundManager.instance.MuteSounds (true);
			SoundManager.instance.MuteMusic (GetComponent<AudioSource>(), true);
		}
		LockScreens (ScreenName.PauseScreen, true);

		AdsManager.ShowInterstitial (AdsManager.Action.LevelWin);

		Time.timeScale = 0;
	}

	public void DismissRewardedVideoScreen(){
		Resume ();
		NoRewardForUser ();
	}
	public void DismissHealthRewardedVideoScreen(){
		Resume ();
		NoHealthRewardForUser ();
	}

	public bool isAnotherScreenActiveInHierarchy(ScreenName ScName)
	{
		
		bool result = false;
			
		Debug.Log ("ScName:" + ScName + "is inside critical section");
		result = checkOtherScreenActiveInHierarchy (ScreenName.LevelCompleteScreen, ScName) ||
		checkOtherScreenActiveInHierarchy (ScreenName.LastLevelCompleteScreen, ScName) ||
		checkOtherScreenActiveInHierarchy (ScreenName.TimesUpScreen, ScName) ||
		checkOtherScreenActiveInHierarchy (ScreenName.GameOverScreen, ScName) ||
		checkOtherScreenActiveInHierarchy (ScreenName.TimeRewardedVideoScreen, ScName) || 
		checkOtherScreenActiveInHierarchy (ScreenName.BulletRewardedVideoScreen, ScName);
		Debug.Log ("ScName:" + ScName + " isActive:" + result);
		return result;
	}
	public bool checkOtherScreenActiveInHierarchy(ScreenName anotherScName, ScreenName ScName)
	{
		if (getIsScreenActive (anotherScName) || getScreenObject (anotherScName).activeInHierarchy) {
			Debug.Log ("ScName:" + ScName + " anotherScName:" + anotherScName);
			return ScName == anotherScName ? false : true;
		}
		return false;
	}
	public void ShowTimeRewardedScreen()
	{
		Debug.Log ("nnnnnnnn");
		if (!isAnotherScreenActiveInHierarchy (ScreenName.TimeRewardedVideoScreen)) {
			PauseGameforVideo ();
			setIsScreenActive (ScreenName.TimesUpScreen, false);
			setIsScreenActive (ScreenName.TimeRewardedVideoScreen, true);
			LockScreens (ScreenName.TimeRewardedVideoScreen, false);
		}

	}
	public void ShowHealthRewardedScreen()
	{
		Debug.Log ("mmmmmmm");
		if (!isAnotherScreenActiveInHierarchy (ScreenName.BulletRewardedVideoScreen)) {
			PauseGameforVideo ();
		}
		setIsScreenActive (ScreenName.GameOverScreen, false);
		setIsScreenActive (ScreenName.BulletRewardedVideoScreen, true);
		LockScreens (ScreenName.BulletRewardedVideoScreen, false);

	}

	public void WatchVideo()
	{
		isTimeReward = true;
		if (ConsoliAds.Instance) {
			if (PluginsInitialization.isPluginInitialized) {
				ConsoliAds.Instance.ShowRewardedVideo (AdsManager.Action.LevelFail);
			} 
			if (PluginsInitialization.isRewarded) {
				PluginsInitialization.isRewarded = false;
			}
		} else {
			GetReward();
		}
	}

	public void WatchHealthVideo()
	{
		isTimeReward = false;
		if (ConsoliAds.Instance) {
			if (PluginsInitialization.isPluginInitialized) {
				ConsoliAds.Instance.ShowRewardedVideo (AdsManager.Action.LevelFail);
			} 
			if (PluginsInitialization.isRewarded) {
				PluginsInitialization.isRewarded = false;
			}
		} else {
			GetHealthReward();
		}
	}

	public void ShowTimeRewardedVideoScreen(){
		_timer.SetLevelCompleteTime ();
		Invoke("ShowTimeRewardedScreen",1f);
	}

	public void ShowHealthRewardedVideoScreen(){
		_timer.SetLevelCompleteTime ();
		isJointBroken=true;
		Invoke("ShowHealthRewardedScreen",1f);
	}

	public void ShowParkingBar(bool shouldShow){
		Debug.Log ("ParkingBar:"+ParkingBar+"ParkingBar.activeInHierarchy:"+ParkingBar.activeInHierarchy);
		if ((!ParkingBar.activeInHierarchy && shouldShow) ||
			(ParkingBar.activeInHierarchy && !shouldShow)) {
			Debug.Log ("YEAH shouldShow:" + shouldShow);
			ParkingBar.SetActive (shouldShow);
			Debug.Log ("shouldShow:" + shouldShow + "ParkingBar.activeInHierarchy:" + ParkingBar.activeInHierarchy);

			if (GameController.instance.m_levelController.m_level.isLastTask) {
				if (SceneController.instance.currentLevel < GameController.instance.m_levelController.levelTime.Length) {
					Debug.Log ("XX");
					setIsScreenActive (ScreenName.LevelCompleteScreen, shouldShow);
				} else {
					Debug.Log ("YY");
					setIsScreenActive (ScreenName.LastLevelCompleteScreen, shouldShow);
				}
			}
		}
	}

	public void LeftIndicatorOn(bool shouldTurnOn){
		ResetOnIndicators ();
		LeftIndicatorOnButton.SetActive (shouldTurnOn);
		Debug.Log ("ARRRRR:" + GameController.instance.m_playerController.Vehicles [SceneController.instance.currentVehicle].VehicleObject);
		GameController.instance.m_playerController.Vehicles[SceneController.instance.currentVehicle].VehicleObject.GetComponent<LightsController> ().SwitchLeftIndicator (shouldTurnOn);
	}
	public void RightIndicatorOn(bool shouldTurnOn){
		ResetOnIndicators ();
		RightIndicatorOnButton.SetActive (shouldTurnOn);
		GameController.instance.m_playerController.Vehicles[SceneController.instance.currentVehicle].VehicleObject.GetComponent<LightsController> ().SwitchRightIndicator (shouldTurnOn);
	}
	public void BothIndicatorOn(bool shouldTurnOn){
		ResetOnIndicators ();
		BothIndicatorOnButton.SetActive (shouldTurnOn);
		LightsController lightsController = GameController.instance.m_playerController.Vehicles[SceneController.instance.currentVehicle].VehicleObject.GetComponent<LightsController> ();
		if (lightsController) {
			lightsController.SwitchBothIndicators (shouldTurnOn);
		}
	}
	void ResetOnIndicators(){
		LeftIndicatorOnButton.SetActive (false);
		RightIndicatorOnButton.SetActive (false);
		BothIndicatorOnButton.SetActive (false);
	}
	public void HeadLightsOn(bool shouldTurnOn){
		HeadLightsOnButton.SetActive (shouldTurnOn);
		LightsController lightsController = GameController.instance.m_playerController.Vehicles[SceneController.instance.currentVehicle].VehicleObject.GetComponent<LightsController> ();
		if (lightsController) {
			lightsController.SwitchHeadLights (shouldTurnOn);
		}
	}


	public void EnableBlinkPanel(){
		blinkPanel.EnableBlinkPanel ();
	}
	public void SetHealth(float current, float total){
		float healthPercent = current / total;
		healthBar.fillAmount = healthPercent;
	}
	public void ActivateVehicleUI(bool shouldEnable){
		for (int i = 0; i < VehicleUI.Length; i++) {
			VehicleUI [i].SetActive (shouldEnable);
		}
	}
	public void ActivateStoryModeUI(bool shouldEnable){
		for (int i = 0; i < StoryModeUI.Length; i++) {
			StoryModeUI [i].SetActive (shouldEnable);
		}
	}
	public void ActivateOpenWorldUI(bool shouldEnable){
		for (int i = 0; i < OpenWorldUI.Length; i++) {
			OpenWorldUI [i].SetActive (shouldEnable);
		}
	}
}

// Stand-in for the ConsoliAds ad SDK: requests are written to the log; no ad is shown and no
// rewarded video ever completes, so no reward comes from it.
using UnityEngine;

public class ConsoliAds : MonoBehaviour
{
	public static ConsoliAds Instance;

	void Awake () { Instance = this; }

	public void initialize (bool userConsent) { Debug.Log ("ConsoliAds: initialize"); }
	public void LoadInterstitial (int sceneIndex) { Debug.Log ("ConsoliAds: LoadInterstitial " + sceneIndex); }
	public void LoadRewarded (int sceneIndex) { Debug.Log ("ConsoliAds: LoadRewarded " + sceneIndex); }
	public void ShowInterstitial (int sceneIndex) { Debug.Log ("ConsoliAds: ShowInterstitial " + sceneIndex); }
	public void ShowRewardedVideo (int sceneIndex) { Debug.Log ("ConsoliAds: ShowRewardedVideo " + sceneIndex); }
}

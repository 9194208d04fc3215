using UnityEngine;
using GameAnalyticsSDK;

/// <summary>
/// Starts the ad and analytics plugins.
/// </summary>
public class PluginsInitialization : MonoBehaviour {
	public static bool isPluginInitialized;
	public static bool isRewarded;

	void Awake (){
		if (ConsoliAds.Instance) {
			ConsoliAds.Instance.initialize (true);
		}
		GameAnalytics.Initialize ();
		isPluginInitialized = true;
	}
}

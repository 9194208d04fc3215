/// <summary>
/// Hands ad requests on to ConsoliAds when it is in the scene and the plugins are initialized.
/// </summary>
public static class AdsManager {
	/// <summary>The ad SDK's scene indices.</summary>
	public static class Action {
		public const int LevelWin = 0;
		public const int LevelFail = 1;
	}

	static bool isReady {
		get {
			return ConsoliAds.Instance && PluginsInitialization.isPluginInitialized;
		}
	}
	public static void LoadInterstitial (int action){
		if (isReady)
			ConsoliAds.Instance.LoadInterstitial (action);
	}
	public static void LoadRewardedVideo (int action){
		if (isReady)
			ConsoliAds.Instance.LoadRewarded (action);
	}
	public static void ShowInterstitial (int action){
		if (isReady)
			ConsoliAds.Instance.ShowInterstitial (action);
	}
}

using UnityEngine;

public static class GameConstants {
	public const string TAG_CHARACTER = "Character";
	public const string TAG_VAN = "Van";
	public const string MAIN_MENU_SCENE = "MainMenu";
	public const string GAMEPLAY_SCENE = "Gameplay";
	public const string STORE_URL = "market://details?id=com.example.carparking";

	/// <summary>
	/// Opens the store page and remembers that the player has rated.
	/// </summary>
	public static void RateUs (){
		Application.OpenURL (STORE_URL);
		PlayerPrefs.SetInt ("RateUs", 1);
	}
}

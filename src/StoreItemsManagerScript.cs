using UnityEngine;

/// <summary>
/// What the shop has unlocked, kept in PlayerPrefs. Only a completed purchase sets it.
/// </summary>
public class StoreItemsManagerScript {

	public static bool shouldDisplayAds(){
		return PlayerPrefs.GetInt("AdsRemoved", 0) == 0;
	}

	public static void turnOffAds(){
		PlayerPrefs.SetInt("AdsRemoved", 1);
	}

	public static void unlockGoldenShoe(){
		PlayerPrefs.SetInt("GoldenShoeUnlocked", 1);
	}

	public static void unlockPerfectSnatch(){
		PlayerPrefs.SetInt("PerfectSnatchUnlocked", 1);
	}
}

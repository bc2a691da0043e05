/*
 * Builds the settings menu. Each button is a child carrying its own SettingsMenuListener, and the
 * button names select what the listener does.
 */
using UnityEngine;

/// <summary>
/// Menus/SettingsMenu: every button carries SettingsMenuListener, which acts by the button's name.
/// </summary>
public class SettingsMenu {

	[Prefab("Menus/SettingsMenu")]
	public static GameObject Build () {
		GameObject menu = new GameObject("SettingsMenu");
		Prefabs.Add<UILabel>(menu, "TimeLabel").tag = "TimeLabel";
		foreach(string button in new string[] {"CloseButton", "FacebookButton", "RateUsButton", "RemoveAds", "RestorePurchases", "LeaderboardButton", "LeftArrow", "RightArrow"}){
			Prefabs.Add<SettingsMenuListener>(menu, button);
		}
		// These two buttons also carry a UISprite on the same object as their listener.
		foreach(string button in new string[] {"MusicButton", "FacebookShareButton"}){
			Prefabs.Add<UISprite>(menu, button).gameObject.AddComponent<SettingsMenuListener>();
		}
		return menu;
	}
}

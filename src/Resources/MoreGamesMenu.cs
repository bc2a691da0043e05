/*
 * Builds the more-games menu: MoreGamesMenuListener goes on the root, and every button is a child
 * that targets the root. A tap therefore calls the listener method named after its button, such as
 * GameLink3Clicked or ShareTwitter.
 */
using UnityEngine;

/// <summary>
/// Menus/MoreGamesMenu: the featured game's picture, links to other games, shares and Close.
/// </summary>
public class MoreGamesMenu {

	[Prefab("Menus/MoreGamesMenu")]
	public static GameObject Build () {
		GameObject menu = new GameObject("MoreGamesMenu");
		MoreGamesMenuListener listener = menu.AddComponent<MoreGamesMenuListener>();
		UIButton feature = Prefabs.Button(menu, "FeatureGameButton", menu, "FeatureGameClicked");
		// The feature button also carries the sprite that the listener holds.
		listener.moreGamesSprite = feature.gameObject.AddComponent<UISprite>();
		for(int i = 1; i <= 5; i++){
			Prefabs.Button(menu, "GameLink" + i + "Button", menu, "GameLink" + i + "Clicked");
		}
		foreach(string share in new string[] {"Facebook", "Twitter", "GooglePlus", "Website"}){
			Prefabs.Button(menu, share + "Button", menu, "Share" + share);
		}
		Prefabs.Button(menu, "CloseButton", menu, "Close");
		return menu;
	}
}

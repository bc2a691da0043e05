using UnityEngine;

/// <summary>
/// On the "UI" object: shows PlayHaven's placements for AdManager. Once one is shown, the rest of
/// that ChangeState pass shows nothing.
/// </summary>
public class PlayHavenUIManger : MonoBehaviour {

	public void ShowPlayhavenInterstital(){
		PlayHaven.showPlacement("interstitial");
		Constants.shouldAdDisplay = false;
	}

	public void ShowPlayhavenOnBecomeActive(){
		PlayHaven.showPlacement("become_active");
		Constants.shouldAdDisplay = false;
	}

	public void ShowPlayhavenMoreGames(){
		PlayHaven.showPlacement("more_games");
		Constants.shouldAdDisplay = false;
	}
}

/*
 * Builds the team selection menu. TeamSelectionManager sits on the root and holds both logos and
 * all four arrows. TournamentMenu.Build reuses this method and adds a caption, so any change here
 * reaches both menus.
 */
using UnityEngine;

/// <summary>
/// Menus/TeamSelectMenu: the two logos, the arrows that step through the teams, Start and Back.
/// </summary>
public class TeamSelectMenu {

	[Prefab("Menus/TeamSelectMenu")]
	public static GameObject Build () {
		GameObject menu = new GameObject("TeamSelectMenu");
		TeamSelectionManager manager = menu.AddComponent<TeamSelectionManager>();
		manager.team1Logo = Prefabs.Add<UISprite>(menu, "Team1Logo");
		manager.team2Logo = Prefabs.Add<UISprite>(menu, "Team2Logo");
		manager.arrowDown1 = Prefabs.Add<UISprite>(menu, "DownArrow_1");
		manager.arrowDown2 = Prefabs.Add<UISprite>(menu, "DownArrow_2");
		manager.arrowUp1 = Prefabs.Add<UISprite>(menu, "UpArrow_1");
		manager.arrowUp2 = Prefabs.Add<UISprite>(menu, "UpArrow_2");
		// Each arrow gets its listener on the arrow's own object. Start and Back are new children
		// that carry only a listener.
		foreach(UISprite arrow in new UISprite[] {manager.arrowDown1, manager.arrowDown2, manager.arrowUp1, manager.arrowUp2}){
			arrow.gameObject.AddComponent<TeamSelectionMenuListener>();
		}
		Prefabs.Add<TeamSelectionMenuListener>(menu, "StartButton");
		Prefabs.Add<TeamSelectionMenuListener>(menu, "BackButton");
		return menu;
	}
}

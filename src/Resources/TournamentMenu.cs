using UnityEngine;

/// <summary>
/// Menus/TournamentMenu: the team selection screen with the caption of the tournament's round.
/// </summary>
public class TournamentMenu {

	[Prefab("Menus/TournamentMenu")]
	public static GameObject Build () {
		GameObject menu = TeamSelectMenu.Build();
		menu.name = "TournamentMenu";
		Prefabs.Add<UISprite>(menu, "MatchCaption").tag = "MatchCaption";
		return menu;
	}
}

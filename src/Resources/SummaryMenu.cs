/*
 * Builds the summary menu. SummaryMenuManager sits on the root and gets a reference to every label
 * and sprite it fills: the title, each team's name, flag, passes, goals and attacks.
 */
using UnityEngine;

/// <summary>
/// SubMenus/SummaryMenu: the half-time and full-time screen, its content shown after the
/// background has come in.
/// </summary>
public class SummaryMenu {

	[Prefab("SubMenus/SummaryMenu")]
	public static GameObject Build () {
		GameObject menu = new GameObject("SummaryMenu");
		SummaryMenuManager manager = menu.AddComponent<SummaryMenuManager>();
		manager.background = Prefabs.Add<UISprite>(menu, "Background").gameObject;
		manager.title = Prefabs.Add<UILabel>(menu, "Title");
		// Every team's stats sit under this one child, so the manager can show them as one object
		// once the background is in.
		GameObject content = manager.content = new GameObject("Content");
		content.transform.parent = menu.transform;
		manager.name_team1 = Prefabs.Add<UILabel>(content, "Team1Name");
		manager.name_team2 = Prefabs.Add<UILabel>(content, "Team2Name");
		manager.flag_team1 = Prefabs.Add<UISprite>(content, "Team1Flag");
		manager.flag_team2 = Prefabs.Add<UISprite>(content, "Team2Flag");
		manager.pass_team1 = Prefabs.Add<UILabel>(content, "Team1Passes");
		manager.pass_team2 = Prefabs.Add<UILabel>(content, "Team2Passes");
		manager.goals_team1 = Prefabs.Add<UILabel>(content, "Team1Goals");
		manager.goals_team2 = Prefabs.Add<UILabel>(content, "Team2Goals");
		manager.attacks_team1 = Prefabs.Add<UILabel>(content, "Team1Attacks");
		manager.attacks_team2 = Prefabs.Add<UILabel>(content, "Team2Attacks");
		// Continue lies under Content but targets the root, where SummaryMenuManager receives
		// continueButtonClicked.
		Prefabs.Button(content, "ContinueButton", menu, "continueButtonClicked");
		return menu;
	}
}

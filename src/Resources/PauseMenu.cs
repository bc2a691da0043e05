using UnityEngine;

/// <summary>
/// SubMenus/PauseMenu: time stands still while it is open.
/// </summary>
public class PauseMenu {

	[Prefab("SubMenus/PauseMenu")]
	public static GameObject Build () {
		GameObject menu = new GameObject("PauseMenu");
		menu.AddComponent<PauseMenuListener>();
		Prefabs.Button(menu, "ResumeButton", menu, "ResumeButtonClicked");
		Prefabs.Button(menu, "EndMatchButton", menu, "EndMatchButtonClicked");
		Prefabs.Button(menu, "RestartButton", menu, "RestartButtonClicked");
		return menu;
	}
}

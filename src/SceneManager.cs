using UnityEngine;

public class SceneManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if(Application.loadedLevelName == "TeamSelectionScene"){
			if(ControllerScript.isTorunament){
				Instantiate(Resources.Load("Menus/TournamentMenu"));
			} else {
				Instantiate(Resources.Load("Menus/TeamSelectMenu"));
			}
		}
		
	}
	
	void Start () {
		if (ControllerScript.isTorunament) {
						
				} else {
						
				}

	}

	// Update is called once per frame
	void Update () {

	}
}

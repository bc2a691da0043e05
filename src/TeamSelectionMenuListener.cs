/*
 * Handles the team-picker buttons by object name: the arrows step each side's team, back returns
 * to the main menu, and start launches the match.
 */
using UnityEngine;

public class TeamSelectionMenuListener : MonoBehaviour {
	
	// Use this for initialization
	void Start () {		
		if (gameObject.name.Equals ("StartButton")) {
			// Music starts when the start button's Start runs.
			BackgroundMusicController.instance.play();
		}
	}

	void OnClick(){
		if (gameObject.name.Equals ("DownArrow_1")) {				
			TeamSelectionManager.instance.selectNextTeam(1);			
		} else if (gameObject.name.Equals ("DownArrow_2")) {
			TeamSelectionManager.instance.selectNextTeam(2);						
		} else if (gameObject.name.Equals ("UpArrow_1")) {			
			TeamSelectionManager.instance.selectPreviousTeam(1);			
		} else if (gameObject.name.Equals ("UpArrow_2")) {			
			TeamSelectionManager.instance.selectPreviousTeam(2);			
		} else if (gameObject.name.Equals ("StartButton")) {
			
			// With the same team chosen for both sides, the click does nothing.
			if (ControllerScript.team2.Equals (ControllerScript.team1)) {				
				
			} else {
				
				Debug.Log ("Start Match " + ControllerScript.team1 + " vs " + ControllerScript.team2);
				
				// These selections are what the summary menu later shows as team names and flag
				// sprites.
				LevelSelectionManager.instance.selectedOwnCountry = ControllerScript.team1;
				LevelSelectionManager.instance.selectedOponentCountry = ControllerScript.team2;

				GameObject ad = GameObject.FindGameObjectWithTag("UI");
				if( ad != null){
					// The playing state is set and the ad manager told only when a UI-tagged
					// object exists, before the gameplay scene loads.
					Constants.currentState = Constants.States.OnPlaying;
					GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
				}

				ControllerScript.LoadGamePlayScene();
			}
		} else if (gameObject.name.Equals ("BackButton")) {
			Application.LoadLevel("MainMenuScene");
		}
	}

}

/*
 * Shows the statistics panel at half time or at the end of a match. Start fills the labels from
 * shared static stats and the selected countries, bounces the background in, and hides the
 * content. It picks half time or summary from the game clock and reports the matching state to the
 * ad manager. Two seconds later, showContent reveals the content and may open a rate-us or
 * remove-ads dialog. The continue button relies on the isHalfTime value that Start set.
 */
using UnityEngine;

public class SummaryMenuManager : MonoBehaviour {

	public UILabel title;
	public UILabel name_team1;
	public UILabel name_team2;
	public UILabel pass_team1;
	public UILabel pass_team2;
	public UILabel goals_team1;
	public UILabel goals_team2;
	public UILabel attacks_team1;
	public UILabel attacks_team2;

	public UISprite flag_team1;
	public UISprite flag_team2;

	public GameObject content;
	public GameObject background;

	/// <summary>
	/// Set in Start and read by displayRateUsDialog and continueButtonClicked.
	/// </summary>
	private bool isHalfTime;

	void Awakes () {
		content.SetActive (false);
		isHalfTime = InGameState_Script.gameTime < 70;
		
		if (isHalfTime) {
			
			title.text = "HALF TIME";

			GameObject ad = GameObject.FindGameObjectWithTag("UI");
			if( ad != null){
				Constants.currentState = Constants.States.OnLevelsMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
			
		} else {
			
			title.text = "SUMMARY";
			
			GameObject ad = GameObject.FindGameObjectWithTag("UI");
			if( ad != null){
				Constants.currentState = Constants.States.OnGameOver;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}
	}

	// Use this for initialization
	void Start () {
		updateData ();
		
		// ScaleFrom grows the background from zero to its set scale over one second with a bounce
		// ease.
		iTween.ScaleFrom(background, iTween.Hash("x", 0,"y", 0, "z", 0,"Time", 1,"EaseType", "easeOutBounce"));

		// The delayed call runs in a later frame, so content shown there is not undone by the
		// SetActive(false) just below.
		Invoke("showContent",2.0f);

		content.SetActive (false);
		
		// A gameTime of 69 gives half time and 70 or more gives the summary.
		isHalfTime = InGameState_Script.gameTime < 70;
		
		if (isHalfTime) {
			
			title.text = "HALF TIME";

			GameObject ad = GameObject.FindGameObjectWithTag("UI");
			// The shared state and the ad manager are touched only when an object tagged UI
			// exists.
			if( ad != null){
				Constants.currentState = Constants.States.OnLevelsMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
			
		} else {
			
			title.text = "SUMMARY";
			
			GameObject ad = GameObject.FindGameObjectWithTag("UI");
			if( ad != null){
				Constants.currentState = Constants.States.OnGameOver;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}

	}
	
	void updateData () {
		name_team1.text = LevelSelectionManager.instance.selectedOwnCountry;
		name_team2.text = LevelSelectionManager.instance.selectedOponentCountry;
		
		flag_team1.spriteName = LevelSelectionManager.instance.selectedOwnCountry;
		flag_team2.spriteName = LevelSelectionManager.instance.selectedOponentCountry;
		
		pass_team1.text = ""+GameStatsScript.ownTeamPasses;
		pass_team2.text = ""+GameStatsScript.otherTeamPasses;
		
		goals_team1.text = ""+Camera.main.gameObject.GetComponent<InGameState_Script>().score_local;
		goals_team2.text = ""+Camera.main.gameObject.GetComponent<InGameState_Script>().score_visiting;
		
		attacks_team1.text = ""+GameStatsScript.ownTeamAttacks;
		attacks_team2.text = ""+GameStatsScript.otherTeamAttacks;
	}

	void showContent(){
		content.SetActive (true);
		displayRateUsDialog ();
	}

	public void continueButtonClicked() {
	
		if (isHalfTime) {
			
			//Half Time
			Time.timeScale = 1;
			
			// The time scale goes back to 1 before play resumes, and the menu is then destroyed
			// through its root.
			Camera.main.GetComponent<InGameState_Script>().setupGameAfterHalfTime();
			
			Destroy (gameObject.transform.root.gameObject);
			
		} else {
			
			//Full Time
			Instantiate (Resources.Load ("SubMenus/MatchEndMenu"));
			
			Destroy (gameObject.transform.root.gameObject);
			
		}
	}

	void displayRateUsDialog(){

		// Nothing is shown at half time or with zero matches played; 4 matches opens rate-us if
		// the user hasn't rated, and 3 opens remove-ads if ads are still shown.
		if (ControllerScript.totalNumberOfMatchesPlayed () != 0 && !isHalfTime) {
			if (ControllerScript.totalNumberOfMatchesPlayed () % 2 == 0) {
				if (!ControllerScript.hasUserRatedApp ()) {
					Instantiate (Resources.Load ("SubMenus/RateUsDialog"));
				}
			} else {
				if (StoreItemsManagerScript.shouldDisplayAds()) {
					Instantiate(Resources.Load("SubMenus/RemoveAdsDialog"));
				}
			}
		}
	}

}

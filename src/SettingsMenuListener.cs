/*
 * One script serves many settings-menu objects and picks its behaviour from the name of the object
 * it sits on. Start removes the purchase buttons when ads are already off and sets each switch
 * sprite and the time label from the stored settings. OnClick then routes each tap to its action.
 * The switch sprites double as the switch state, so OnClick reads the sprite to decide which way
 * to flip. The time label's text is both the display and the value that the arrow buttons parse
 * and change.
 */
using UnityEngine;
using System;

public class SettingsMenuListener : MonoBehaviour {

	void Start () {
		if (gameObject.name.Equals ("RemoveAds")) {
			// When no ads should be shown, both purchase-related buttons destroy themselves as the
			// menu opens, so they can never be clicked.
			if(!StoreItemsManagerScript.shouldDisplayAds()){
				GoogleAnalytics.instance.LogScreen("SETTINGS_OPENNED_WITH_REMOVED_ADS");
				Destroy(gameObject);
			}
		} else if (gameObject.name.Equals ("RestorePurchases")) {
			if(!StoreItemsManagerScript.shouldDisplayAds()){
				Destroy(gameObject);
			}
		}

		if (gameObject.name.Equals ("FacebookShareButton")) {
			if (ControllerScript.isFacebookSharingEnabled ()) {
				// The sprite name set here is the only record of the switch state that OnClick
				// later reads.
				gameObject.GetComponent<UISprite> ().spriteName = "switch_on";
			} else {
				gameObject.GetComponent<UISprite> ().spriteName = "switch_of";
			}
		} else if (gameObject.name.Equals ("MusicButton")) {
			if (ControllerScript.isSoundOn ()) {
				gameObject.GetComponent<UISprite> ().spriteName = "switch_on";
			} else {
				gameObject.GetComponent<UISprite> ().spriteName = "switch_of";
			}
			
			// The label gets its starting value only from the MusicButton's Start; the arrow
			// handlers read their current value back from this text.
			GameObject.FindGameObjectWithTag ("TimeLabel").GetComponent<UILabel> ().text = "" +ControllerScript.getGamePlayTimeFactor();			
		}
	}

	void OnClick(){
		
		if (gameObject.name.Equals ("CloseButton")) {
			
			Debug.Log("Close Dialog");
			
			// Destroying the root removes the whole dialog hierarchy, not just the button.
			Destroy(transform.root.gameObject);
			
		}else if(gameObject.name.Equals ("FacebookButton")){

			GoogleAnalytics.instance.LogScreen("FACEBOOK_BUTTON_CLICKED");
			
			Application.OpenURL(Constants.shareFacebook);
			
		}else if(gameObject.name.Equals ("RateUsButton")){
			
			GoogleAnalytics.instance.LogScreen("RATE_US_CLICKED");

			Application.OpenURL(Constants.ratepopubUrl);
			
		}else if (gameObject.name.Equals ("MusicButton")) {
			
			// The sprite name tells the current state; the sprite and the stored setting are
			// flipped together so they stay in step.
			if(gameObject.GetComponent<UISprite>().spriteName == "switch_on"){
				
				gameObject.GetComponent<UISprite>().spriteName = "switch_of";
				
				ControllerScript.toggleSoundOnOff(false);

				GoogleAnalytics.instance.LogScreen("MUSIC_OFF");
				
			}else{
				
				gameObject.GetComponent<UISprite>().spriteName = "switch_on";
				
				ControllerScript.toggleSoundOnOff(true);
				
				GoogleAnalytics.instance.LogScreen("MUSIC_ON");
			}
			
		}else if (gameObject.name.Equals ("FacebookShareButton")) {
			
			if(gameObject.GetComponent<UISprite>().spriteName == "switch_on"){
				
				gameObject.GetComponent<UISprite>().spriteName = "switch_of";
				
				// Unlike the sound switch, this setting takes 0 for off and 1 for on.
				ControllerScript.toggleFacebookSharingOnOff(0);
				
				GoogleAnalytics.instance.LogScreen("FACEBOOK_SHARING_OFF");
				
			}else{
				
				gameObject.GetComponent<UISprite>().spriteName = "switch_on";
				
				ControllerScript.toggleFacebookSharingOnOff(1);
				
				GoogleAnalytics.instance.LogScreen("FACEBOOK_SHARING_ON");
			}
			
		} else if (gameObject.name.Equals ("RemoveAds")) {
			
			Instantiate(Resources.Load("SubMenus/RemoveAdsDialog"));
			
		}else if (gameObject.name.Equals ("RestorePurchases")) {
			
			GameBillingManager.restorePurchases();
			
		}else if(gameObject.name.Equals ("LeaderboardButton")){
			
			Debug.Log(this);
			
			// If Google Play is not connected, the services are started with "leaderboard" instead
			// of opening the board; the click is logged in both cases.
			if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED){
				
				GameObject.FindGameObjectWithTag("UI").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
				
			}else{
				
				Singletone<GooglePlayManager>.instance.showLeaderBoard("leaderboard_score");
				
			}
			
			GoogleAnalytics.instance.LogScreen("LEADERBOARD_CLICKED");
			
		}else if (gameObject.name.Equals ("LeftArrow")) {
			
			UILabel label = GameObject.FindGameObjectWithTag ("TimeLabel").GetComponent<UILabel>();

			// int.Parse needs the label to hold a plain integer, which Start and the arrow
			// handlers always write.
			int time = int.Parse(label.text);
			
			// This sets a lower bound of 1: from 2 a click saves and shows 1, and at 1 the click
			// changes nothing.
			if(time>1){
				
				time--;
				
				ControllerScript.setGamePlayTimeFactor(time);
				
				label.text = ""+time;
				
			}
			
		} else if (gameObject.name.Equals ("RightArrow")) {
			
			UILabel label = GameObject.FindGameObjectWithTag ("TimeLabel").GetComponent<UILabel>();
			
			int time = int.Parse(label.text);
			
			// This sets an upper bound of 5: from 4 a click saves and shows 5, and at 5 the click
			// is ignored.
			if(time<5){
				
				time++;
				
				ControllerScript.setGamePlayTimeFactor(time);
				
				label.text = ""+time;
			}
			
		}
		
	}
}

/*
 * Drives a menu of outbound links: each public handler logs a fixed screen name to Google
 * Analytics and then opens the matching URL held in Constants. On Start the feature image is
 * chosen once from a numeric code in Constants. Close removes the whole menu hierarchy.
 */
using UnityEngine;

public class MoreGamesMenuListener : MonoBehaviour {

	public UISprite moreGamesSprite;	
	// Use this for initialization
	void Start () 
	{
		MoreGamesFeatureSprite();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void Close()
	{		
		// Destroys the root object rather than this component's own object, so the entire menu
		// disappears and not just the part holding this listener.
		Destroy(transform.root.gameObject);
	}
	
	public void FeatureGameClicked()
	{
		// Every handler below logs first and opens the URL second; a new link needs both its own
		// screen name and its own Constants entry.
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_FEATURE_LINK");
		Application.OpenURL(Constants.moreGamesFeatureLink);
	}
	
	public void GameLink1Clicked()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_LINK_1");
		Application.OpenURL(Constants.moreGamesLink1);
	}
	
	public void GameLink2Clicked()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_LINK_2");
		Application.OpenURL(Constants.moreGamesLink2);
	}
	
	public void GameLink3Clicked()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_LINK_3");
		Application.OpenURL(Constants.moreGamesLink3);
	}
	
	public void GameLink4Clicked()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_LINK_4");
		Application.OpenURL(Constants.moreGamesLink4);
	}
	
	public void GameLink5Clicked()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_LINK_5");
		Application.OpenURL(Constants.moreGamesLink5);
	}
	
	public void ShareFacebook()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_FACEBOOK");
		Application.OpenURL(Constants.shareFacebook);
	}
	
	public void ShareTwitter()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_TWTIITER");
		Application.OpenURL(Constants.shareTwitter);
	}
	
	public void ShareGooglePlus()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_GOOGLEPLUS");
		Application.OpenURL(Constants.shareGooglePlus);
	}
	
	public void ShareWebsite()
	{
		GoogleAnalytics.instance.LogScreen("MORE_GAMES_WEBSITE");
		Application.OpenURL(Constants.shareWebsite);
	}
	
	/// <summary>
	/// Maps the text in Constants.moreGamesFeatureSprite to an atlas sprite; for example "3"
	/// selects kicks144. int.Parse throws on text that is not an integer. Any number outside 0 to 6
	/// falls to the default and leaves the sprite as placed in the scene.
	/// </summary>
	private void MoreGamesFeatureSprite()
	{
		switch(int.Parse(Constants.moreGamesFeatureSprite))
		{
		// Cases 0 and 6 blank both, so no feature image shows.
		case 0:		moreGamesSprite.spriteName = string.Empty;
					// The UIButton's normalSprite is set too, so the button shows the same image
					// when it returns to its normal state; this needs a UIButton on the same
					// object as the sprite.
					moreGamesSprite.GetComponent<UIButton>().normalSprite = string.Empty;
					
					break;
					
		case 1:		moreGamesSprite.spriteName = "boat144";
					moreGamesSprite.GetComponent<UIButton>().normalSprite = "boat144";
					
					break;
			
		case 2:		moreGamesSprite.spriteName = "cup144";
					moreGamesSprite.GetComponent<UIButton>().normalSprite = "cup144";
					break;
					
		case 3:		moreGamesSprite.spriteName = "kicks144";
					moreGamesSprite.GetComponent<UIButton>().normalSprite = "kicks144";
					break;
			
		case 4:		moreGamesSprite.spriteName = "kits144";
					moreGamesSprite.GetComponent<UIButton>().normalSprite = "kits144";
					break;
			
		case 5:		moreGamesSprite.spriteName = "players144";
					moreGamesSprite.GetComponent<UIButton>().normalSprite = "players144";
					break;
			
		case 6:		moreGamesSprite.spriteName = string.Empty;
					moreGamesSprite.GetComponent<UIButton>().normalSprite = string.Empty;
					break;
					
		default:	break;
		}
	}
}

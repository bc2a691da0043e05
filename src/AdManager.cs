/*
 * Picks and triggers interstitial, banner and more-games ads for the current game state, using
 * settings and flags held in Constants. Start creates two ad prefabs from Resources. After that, a
 * caller sets Constants.currentState and calls ChangeState, which rolls a random number against
 * that state's chances and raises shouldAdDisplay or shouldBannerAdDisplay. It then walks the
 * priorities by writing each one into Constants.adPriorityNumber and calling the state's dispatch
 * method. Each dispatch method compares every network's priority text with that number and, on a
 * match while the flag is still raised, asks a manager component on the object tagged UI to show
 * the ad.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps no fields of its own: every setting, flag and the current priority are read from
/// Constants, so anything written there between calls changes what the next dispatch does.
/// </summary>
public class AdManager : MonoBehaviour
{
	public AdManager ()
	{
	}


	/// <summary>
	/// StartCoroutine returns at Hold's first yield, so its two-second wait does not hold back the
	/// Instantiate calls below; they run in the same frame.
	/// </summary>
	void Start ()
	{
		StartCoroutine ("Hold");
		// Each prefab is loaded by its path under a Resources folder and cloned into the scene.
		// tempObject is overwritten and then dropped, so the clones are reached only through the
		// scene. If a path is wrong, Resources.Load returns null and Instantiate fails.
		GameObject tempObject;
		
		//Making Generic Ads
		tempObject = Instantiate(Resources.Load("AdsManager/CBManager"))as GameObject;
		
		tempObject = Instantiate(Resources.Load("AdsManager/UpSightManger"))as GameObject;
	}
	
	void Update ()
	{
		
	}
	
	
	IEnumerator Hold()
	{
		yield return new WaitForSeconds (2.0f);
	}
	
	/// <summary>
	/// Unity's float Random.Range includes both 0 and 1. A chance passes when setting &gt;= roll. A
	/// setting of 0.3 passes about three times in ten, and 1.0 passes on every roll. A setting of 0
	/// passes only on a roll of exactly 0, and a negative setting never passes.
	/// </summary>
	float findRandomNumber()
	{return Random.Range(0.0f,1.0f);}
	
	//PERFORMING ADS OPERATION ACCRODING TO PRIORITY OR METAHOD 
	public void ChangeState()
	{
	
		// Reads Constants.currentState, so the caller must set it before calling. Interstitial and
		// banner chances each get their own draw, so one call can show neither, either or both.
		// With adVersion below 1.0, the method only logs and shows nothing.
		Debug.Log("/////////////current version vlaues "+Constants.adVersion);
	if(Constants.adVersion >= 1.0f)
	{
		Debug.Log("/////////////current version vlaues "+Constants.adVersion);
		// Only one state branch runs per call. A state not listed in this chain leaves both flags
		// untouched and shows nothing.
		if(Constants.currentState == Constants.States.OnBecomeActive)
		{
			
			if(Constants.fOnBecomeActiveShowAfterCount >= findRandomNumber())
			{
				// The dispatch methods check this flag as well as the priority. It is set to
				// true here, and the network's UI manager clears it once its ad is shown.
				Constants.shouldAdDisplay = true;
				
				// Priorities are tried from 1 to 6 in ascending order. Each network's setting
				// holds its priority as text. The first network that shows an ad clears
				// shouldAdDisplay, so the later priorities of this pass show nothing. A
				// network set to 0 or to 7 or above is never reached.
				for(int j=1;j<7;j++)
				{
					// adPriorityNumber is the only way the loop index reaches the dispatch method,
					// which reads it back from Constants. After this loop it is left at 6, and a
					// direct call to a dispatch method would see that value until the banner loop
					// below writes it again.
					Constants.adPriorityNumber =j;
				IOnBecomeActiveAd();
				}
				
				
			}
			// The banner chance is compared with a fresh roll, independent of the interstitial
			// roll above.
			if(Constants.bOnBecomeActiveShowAfterCount >= findRandomNumber())
			{
				// Nothing in ChangeState lowers this flag. Its value after the loop depends on
				// what the banner dispatch methods call.
				Constants.shouldBannerAdDisplay = true;
				
				// Banner priorities run only from 1 to 4, so a banner setting of 5 or more never
				// matches. Example: with bOnBecomeActiveAdmob set to "2", the Admob banner is
				// requested on the second pass, when adPriorityNumber is 2.
				for(int j=1;j<5;j++)
				{
					Constants.adPriorityNumber =j;
				BOnBecomeActiveAd();}
			}
		}
		else if(Constants.currentState == Constants.States.OnGameOver)
		{
			// Same two-roll pattern as the state above, using the game-over chances and dispatch
			// methods.
			if(Constants.fOnGameoverShowAfterCount >= findRandomNumber())
			{
				
				Constants.shouldAdDisplay = true;
				
				for(int j=1;j<7;j++)
				{
					Constants.adPriorityNumber =j;
				IOnGameoverAd();
				}
			}
			if(Constants.bOnGameoverShowAfterCount >= findRandomNumber())
			{
						
				Constants.shouldBannerAdDisplay = true;
				
				for(int j=1;j<5;j++)
				{
					Constants.adPriorityNumber =j;
					BOnGameoverAd();}
			}
		}
		else if(Constants.currentState == Constants.States.OnLevelsMenu)
		{
			
			
			
			// Same pattern again, using the levels-menu chances and dispatch methods.
			if(Constants.fOnLevelsMenuShowAfterCount >= findRandomNumber())
			{
			
				
				Constants.shouldAdDisplay = true;
				
				for(int j=1;j<7;j++)
				{
					Constants.adPriorityNumber =j;
				IOnLevelsMenuAd();
				}
			}
			if(Constants.bOnLevelsMenuShowAfterCount >= findRandomNumber())
			{
							
				Constants.shouldBannerAdDisplay = true;
				
				for(int j=1;j<5;j++)
				{
					Constants.adPriorityNumber =j;
					BOnLevelsMenuAd();}
			}
		}
		else if(Constants.currentState == Constants.States.OnMoreScreens)
		{
			// No chance is rolled in this state, so every call with OnMoreScreens raises
			// shouldAdDisplay. Only priorities 1 and 2 are walked, so a more-screens setting of 3
			// or more never matches.
			Debug.Log("/////////////more screens "+Constants.moreScreenShowAfterCount);
				Constants.shouldAdDisplay = true;
				
				for(int j=1;j<3;j++)
				{
					Constants.adPriorityNumber =j;
				MoreGames();
				}
				
		}
		else if(Constants.currentState == Constants.States.OnPause)
		{
						
			// Pause state: the same two independent rolls, using the pause chances and dispatch
			// methods.
			if(Constants.fOnPauseShowAfterCount >= findRandomNumber())
			{
				
				
				Constants.shouldAdDisplay = true;
				
				for(int j=1;j<7;j++)
				{
					Constants.adPriorityNumber =j;
				IOnPauseAd();
				}
			}
			if(Constants.bOnPauseShowAfterCount >= findRandomNumber())
			{
				
							
				Constants.shouldBannerAdDisplay = true;
				
				for(int j=1;j<5;j++)
				{
					Constants.adPriorityNumber =j;
				BOnPauseAd();}
			}
		}
		else if(Constants.currentState == Constants.States.OnPlaying)
		{
						
			// Playing state: the same pattern with the playing chances.
			if(Constants.fOnPlayingShowAfterCount >= findRandomNumber())
			{
			
				
				Constants.shouldAdDisplay = true;
				
				for(int j=1;j<7;j++)
				{
					Constants.adPriorityNumber =j;
				IOnPlayingAd();}
			}
			if(Constants.bOnPlayingShowAfterCount >= findRandomNumber())
			{
							
				Constants.shouldBannerAdDisplay = true;
				
				for(int j=1;j<5;j++)
				{
					Constants.adPriorityNumber =j;
				BOnPlayingAd();}
			}
		}

		else if(Constants.currentState == Constants.States.OnMainMenu)
		{
						
			// The main-menu branch rolls against fOnPlayingShowAfterCount and
			// bOnPlayingShowAfterCount, so changing those values changes how often ads appear in
			// both the playing and main-menu states.
			if(Constants.fOnPlayingShowAfterCount >= findRandomNumber())
			{
			
				
				Constants.shouldAdDisplay = true;
				
				for(int j=1;j<7;j++)
				{
					Constants.adPriorityNumber =j;
				IOnMainMenuAd();}
			}
			if(Constants.bOnPlayingShowAfterCount >= findRandomNumber())
			{
							
				Constants.shouldBannerAdDisplay = true;
				
				// Because BOnMainMenuAd may end with a hide step, this loop can call HideBannerAds
				// up to four times in one call.
				for(int j=1;j<5;j++)
				{
					Constants.adPriorityNumber =j;
				BOnMainMenuAd();}
			}
		}
	}
	
}
	
	
	
	
	
	
	/// <summary>
	/// Called once per priority by ChangeState. Each check short-circuits: an empty setting skips
	/// int.Parse, a number other than adPriorityNumber skips that network, and a lowered
	/// shouldAdDisplay skips all of them. A null or non-numeric setting makes int.Parse throw,
	/// which ends this method and the calling loop. Checks run from top to bottom, so when two
	/// settings hold the same number, the earlier one is tried first, and the later one fires only
	/// if the flag is still raised.
	/// </summary>
	public void IOnGameoverAd()
	{
		
			
		if(Constants.fOnGameoverChartbhoost != string.Empty && int.Parse(Constants.fOnGameoverChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			

			// FindGameObjectWithTag searches the scene on every call and returns null when no
			// object has the UI tag. That object must also have the requested manager component,
			// or the method call on the missing component throws.
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		
		if(Constants.fOnGameoverCustomPopup != string.Empty && int.Parse(Constants.fOnGameoverCustomPopup)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			
		}
		

		if(Constants.fOnGameoverAdmobFullScreen != string.Empty && int.Parse(Constants.fOnGameoverAdmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}
		
		if(Constants.fOnGameoverRevmobFullScreen!= string.Empty && int.Parse(Constants.fOnGameoverRevmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{

			Debug.Log("///////////  ads  game over intestital revmob called");
		}
		
		if(Constants.fOnGameoverAdColonyVideo != string.Empty && int.Parse(Constants.fOnGameoverAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{

			// Interstitial-state videos use adColonyZone1, while MoreGames uses adColonyZone2.
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone1);
		}
		
		if(Constants.fOnGameoverPlayhaven != string.Empty && int.Parse(Constants.fOnGameoverPlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			
				GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
			}
			
		
		
		

		
		
	}
	
	/// <summary>
	/// Banner counterpart of IOnGameoverAd. It is gated by shouldBannerAdDisplay rather than
	/// shouldAdDisplay, so an interstitial shown earlier in the same ChangeState call does not
	/// block the banner.
	/// </summary>
	public void BOnGameoverAd()
	{
		
		
	
		
		if(Constants.bOnGameoverAdmob != string.Empty && int.Parse(Constants.bOnGameoverAdmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
			
			Debug.Log("///////////  ads  game over admob banner ad called ");
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		
		if(Constants.bOnGameoverRevmob != string.Empty && int.Parse(Constants.bOnGameoverRevmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{

			Debug.Log("///////////  ads  game over revmob banner ad called ");
		}
	}
	
	
	/// <summary>
	/// Same checks and order as IOnGameoverAd, using the playing-state settings.
	/// </summary>
	public void IOnPlayingAd()
	{
		if(Constants.fOnPlayingChartbhoost != string.Empty && int.Parse(Constants.fOnPlayingChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		
		if(Constants.fOnPlayingCustomPopup != string.Empty && int.Parse(Constants.fOnPlayingCustomPopup)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		

		if(Constants.fOnPlayingAdmobFullScreen != string.Empty && int.Parse(Constants.fOnPlayingAdmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{

			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}
		
		if(Constants.fOnPlayingRevmobFullScreen != string.Empty && int.Parse(Constants.fOnPlayingRevmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		if(Constants.fOnPlayingAdColonyVideo != string.Empty && int.Parse(Constants.fOnPlayingAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone1);
		}
		
		if(Constants.fOnPlayingPlayhaven != string.Empty && int.Parse(Constants.fOnPlayingPlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		
		
		

		
	}
	
	
	/// <summary>
	/// Unlike BOnMainMenuAd, this leaves any banner already on screen in place when no setting
	/// matches the current priority.
	/// </summary>
	public void BOnPlayingAd()
	{
	
		
		if(Constants.bOnPlayingAdmob != string.Empty && int.Parse(Constants.bOnPlayingAdmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
			

			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		
		if(Constants.bOnPlayingRevmob != string.Empty && int.Parse(Constants.bOnPlayingRevmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
		}
	}
	
	/// <summary>
	/// Uses the main-menu network settings, although ChangeState rolls the playing-state chances
	/// before calling it.
	/// </summary>
	public void IOnMainMenuAd()
	{
		if(Constants.fOnMainMenuChartbhoost != string.Empty && int.Parse(Constants.fOnMainMenuChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		
		if(Constants.fOnMainMenuCustomPopup != string.Empty && int.Parse(Constants.fOnMainMenuCustomPopup)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		
		if(Constants.fOnMainMenuAdmobFullScreen != string.Empty && int.Parse(Constants.fOnMainMenuAdmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}
		
		if(Constants.fOnMainMenuRevmobFullScreen!= string.Empty && int.Parse(Constants.fOnMainMenuRevmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		if(Constants.fOnMainMenuAdColonyVideo != string.Empty && int.Parse(Constants.fOnMainMenuAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone1);
			
		}
		
		if(Constants.fOnMainMenuPlayhaven != string.Empty && int.Parse(Constants.fOnMainMenuPlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		
		
		
		
	}	
	
	
	/// <summary>
	/// The network checks run before the hide step. A banner requested in this pass is therefore
	/// hidden right after it, if shouldBannerAdDisplay is still raised when that step is reached.
	/// </summary>
	public void BOnMainMenuAd()
	{
		
		if(Constants.bOnMainMenuAdmob != string.Empty && int.Parse(Constants.bOnMainMenuAdmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		
		if(Constants.bOnMainMenuRevmob != string.Empty && int.Parse(Constants.bOnMainMenuRevmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
		}
		
		// Until a banner is shown, each pass of the banner loop hides the one shown before.
		if(Constants.shouldBannerAdDisplay)
		{
			HideBannerAds();
		}
	}		
	
	
	/// <summary>
	/// Same checks as the other interstitial dispatchers, except that a Playhaven match calls
	/// ShowPlayhavenOnBecomeActive instead of ShowPlayhavenInterstital.
	/// </summary>
	public	void IOnBecomeActiveAd()
	{
		if(Constants.fOnBecomeActiveChartbhoost != string.Empty && int.Parse(Constants.fOnBecomeActiveChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			Debug.Log("////////// charbhoost onbecome active call");
			
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		
		if(Constants.fOnBecomeActiveCustomPopup != string.Empty && int.Parse(Constants.fOnBecomeActiveCustomPopup)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		if(Constants.fOnBecomeActiveAdmobFullScreen != string.Empty && int.Parse(Constants.fOnBecomeActiveAdmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{

			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}
		
		if(Constants.fOnBecomeActiveRevmobFullScreen!= string.Empty && int.Parse(Constants.fOnBecomeActiveRevmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		if(Constants.fOnBecomeActiveAdColonyVideo != string.Empty && int.Parse(Constants.fOnBecomeActiveAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone1);
		}
		
		if(Constants.fOnBecomeActivePlayhaven != string.Empty && int.Parse(Constants.fOnBecomeActivePlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenOnBecomeActive();
		}
		

		
	}		
	
	/// <summary>
	/// Reached with priorities 1 to 4 only. Like the other banner dispatchers except the main-menu
	/// one, it never hides a banner.
	/// </summary>
	public	void BOnBecomeActiveAd()
	{
	
		
		if(Constants.bOnBecomeActiveAdmob != string.Empty && int.Parse(Constants.bOnBecomeActiveAdmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		
		if(Constants.bOnBecomeActiveRevmob != string.Empty && int.Parse(Constants.bOnBecomeActiveRevmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
		}
	}	
	
	/// <summary>
	/// Callable from outside as well as from BOnMainMenuAd. It looks up the UI-tagged object on
	/// every call, so it needs the same AdmobUIManager component as the show calls.
	/// </summary>
	public void HideBannerAds()
	{
		Debug.Log("///////////  ads  game over hide banner ad function clled. "+Constants.admobBannerId);

		GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().HideAdmobBanner();
	}	
	
	/// <summary>
	/// Same checks as the other interstitial dispatchers, using the pause settings. Reached with
	/// priorities 1 to 6.
	/// </summary>
	public	void IOnPauseAd()
	{
		if(Constants.fOnPauseChartbhoost != string.Empty && int.Parse(Constants.fOnPauseChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		
		if(Constants.fOnPauseCustomPopup != string.Empty && int.Parse(Constants.fOnPauseCustomPopup)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		

		if(Constants.fOnPauseAdmobFullScreen != string.Empty && int.Parse(Constants.fOnPauseAdmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}
		
		if(Constants.fOnPauseRevmobFullScreen!= string.Empty && int.Parse(Constants.fOnPauseRevmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		if(Constants.fOnPauseAdColonyVideo != string.Empty && int.Parse(Constants.fOnPauseAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone1);
		}
		
		if(Constants.fOnPausePlayhaven != string.Empty && int.Parse(Constants.fOnPausePlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		
		
		

		
	}		
	
	
	/// <summary>
	/// Banner dispatch for the pause state, gated by shouldBannerAdDisplay and reached with
	/// priorities 1 to 4.
	/// </summary>
	public	void BOnPauseAd()
	{
	
		
		if(Constants.bOnPauseAdmob != string.Empty && int.Parse(Constants.bOnPauseAdmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		
		if(Constants.bOnPauseRevmob != string.Empty && int.Parse(Constants.bOnPauseRevmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
		}
	}
	
	
	
	
	/// <summary>
	/// Same checks as the other interstitial dispatchers, using the levels-menu settings.
	/// </summary>
	public	void IOnLevelsMenuAd()
	{
		if(Constants.fOnLevelsMenuChartbhoost != string.Empty && int.Parse(Constants.fOnLevelsMenuChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		
		if(Constants.fOnLevelsMenuCustomPopup != string.Empty && int.Parse(Constants.fOnLevelsMenuCustomPopup)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		

		if(Constants.fOnLevelsMenuAdmobFullScreen != string.Empty && int.Parse(Constants.fOnLevelsMenuAdmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}
		
		if(Constants.fOnLevelsMenuRevmobFullScreen!= string.Empty && int.Parse(Constants.fOnLevelsMenuRevmobFullScreen)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		}
		
		if(Constants.fOnLevelsMenuAdColonyVideo != string.Empty && int.Parse(Constants.fOnLevelsMenuAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
		
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone1);
		}
		
		if(Constants.fOnLevelsMenuPlayhaven != string.Empty && int.Parse(Constants.fOnLevelsMenuPlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		
		
		

		
	
	}		
	
	
	/// <summary>
	/// Banner dispatch for the levels menu. A setting of 5 or 6 is never reached, because the
	/// calling loop stops at 4.
	/// </summary>
	public	void BOnLevelsMenuAd()
	{
		
		if(Constants.bOnLevelsMenuAdmob != string.Empty && int.Parse(Constants.bOnLevelsMenuAdmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		
		if(Constants.bOnLevelsMenuRevmob != string.Empty && int.Parse(Constants.bOnLevelsMenuRevmob)==Constants.adPriorityNumber && Constants.shouldBannerAdDisplay)
		{
		}
	}
	
	/// <summary>
	/// Dispatch for the more-screens state, reached for priorities 1 and 2 only. Chartbhoost and
	/// Playhaven matches open their more-games views instead of interstitials, and an AdColony
	/// match plays from adColonyZone2. All three checks share shouldAdDisplay, so a tie is resolved
	/// in the same top-to-bottom way as in the other dispatchers.
	/// </summary>
	public void MoreGames()
	{
		if(Constants.moreScreensChartbhoost != string.Empty && int.Parse(Constants.moreScreensChartbhoost)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			Debug.Log("///////////  ads  more screenchartbhooost ad called ");
			GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostMoreGames();
		}
		
		
		if(Constants.moreScreensPlayhaven != string.Empty && int.Parse(Constants.moreScreensPlayhaven)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			Debug.Log("///////////  ads  more screenplayhaven ad called ");
			GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenMoreGames();
		}

		
		if(Constants.moreScreensAdColonyVideo != string.Empty && int.Parse(Constants.moreScreensAdColonyVideo)==Constants.adPriorityNumber && Constants.shouldAdDisplay)
		{
			Debug.Log("///////////  ads  more screenad colony vidoeo  ad called ");
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(Constants.adColonyZone2);
		}
	} 
}

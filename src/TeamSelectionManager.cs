/*
 * Lets the player pick two teams by stepping through the team list from ControllerScript, keeping
 * the two picks different and writing each choice straight to ControllerScript.team1 and team2.
 * Awake sets the first picks, and Start then adjusts the UI for later tournament rounds. A static
 * reference keeps one instance.
 */
using UnityEngine;

public class TeamSelectionManager : MonoBehaviour {

	string[] arrayOfTeamLogo;
	
	private static TeamSelectionManager mInstance = null;
	
	int indexOfTeam1 = 0;
	int indexOfTeam2 = 1;
	
	public UISprite team1Logo;
	public UISprite team2Logo;
	
	public UISprite arrowUp1;
	public UISprite arrowUp2;
	
	public UISprite arrowDown1;
	public UISprite arrowDown2;
	
	public static TeamSelectionManager instance
	{
		get
		{
			return mInstance;
		}
	}
	
	public void Awake()
	{
		// Only the first instance initializes and becomes instance; any later one destroys its own
		// object.
		if(mInstance == null)
		{
			arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
			
			
			
			
			if(ControllerScript.isTorunament)
			{
				// In a tournament, teams already picked are kept, and the arrows step on from them;
				// an empty name means none has been picked yet.
				if(ControllerScript.team2 == string.Empty)
				{
					// Random.Range with ints excludes the upper bound, so this picks index 1 to
					// Length-1 and never index 0, team 1's default.
					indexOfTeam2 = Random.Range(1, arrayOfTeamLogo.Length);
				    ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2];
				}
				if(ControllerScript.team1 == string.Empty)
				{
					ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1];
				}
				// IndexOf turns the stored names back into indices so the arrows continue from
				// them; a name absent from the list gives -1.
				indexOfTeam1 = System.Array.IndexOf(arrayOfTeamLogo, ControllerScript.team1);
				indexOfTeam2 = System.Array.IndexOf(arrayOfTeamLogo, ControllerScript.team2);
			}
			else
			{
				// Outside a tournament every visit resets the pair to the first two teams.
				ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1];
				ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2];
			}
			team1Logo.spriteName = ControllerScript.team1;
			team2Logo.spriteName = ControllerScript.team2;
			mInstance = this;	
		}
		else
		{
			Destroy(gameObject);
		}
	}
	// Use this for initialization
	void Start () 
	{
		configurrUIForTournament();
	}
	
	public void selectNextTeam(int team)
	{
		if(team == 1)
		{
										
			
			// Indices only grow here and are read modulo the length. Example with 4 teams, team 1
			// at 0 and team 2 at 1: the increment gives 1, which matches team 2, so it moves on to
			// 2.
			if((++indexOfTeam1)%arrayOfTeamLogo.Length == indexOfTeam2 % arrayOfTeamLogo.Length)
			{
				indexOfTeam1++;
			}
			
			team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			
			// The logo is shrunk to zero and iTween scales it back to full size over 0.05 seconds.
			team1Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
			iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
		}
		else
		{
			if((++indexOfTeam2)%arrayOfTeamLogo.Length == indexOfTeam1 % arrayOfTeamLogo.Length)
			{
				indexOfTeam2++;
			}
			
			team2Logo.spriteName = arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
						
			
			team2Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);	
			iTween.ScaleTo(team2Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
		}
	}
	
	public void selectPreviousTeam(int team)
	{
		if(team == 1)
		{
			// Stepping back wraps below zero to the last index, and a clash with the other team
			// steps once more. Example with 4 teams, team 1 at 2 and team 2 at 1: 2 becomes 1,
			// matches, and becomes 0.
			if((--indexOfTeam1) < 0)
			{
				indexOfTeam1 = (arrayOfTeamLogo.Length - 1);

			}
			
			if(indexOfTeam1 % arrayOfTeamLogo.Length == indexOfTeam2 % arrayOfTeamLogo.Length)
			{
				indexOfTeam1--;
				if(indexOfTeam1 < 0)
				{
					indexOfTeam1 = (arrayOfTeamLogo.Length - 1);
				}
			}
			
			team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			
			team1Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
			iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f, "EaseType", "easeOutBounce"));
		}
		else
		{
			if((--indexOfTeam2) < 0)
			{
				indexOfTeam2 = (arrayOfTeamLogo.Length - 1);

			}
			
			if(indexOfTeam2 % arrayOfTeamLogo.Length == indexOfTeam1 % arrayOfTeamLogo.Length)
			{
				
				indexOfTeam2--;
				if(indexOfTeam2 < 0)
				{
					indexOfTeam2 = (arrayOfTeamLogo.Length - 1);
				}

			}
			
			team2Logo.spriteName = arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			
			team2Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
			iTween.ScaleTo(team2Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f, "EaseType", "easeOutBounce"));
		}
	}
	
	public string[] getArrayOfTeams()
	{
		return arrayOfTeamLogo;
	}
	private void configurrUIForTournament()
	{
		if(ControllerScript.isTorunament)
		{
			// At status 2 or 3, captioned semi-final and final below, arrowUp1 and arrowDown1 are
			// destroyed so team 1 can no longer change.
			if(TorunametManagerScript.instance.tournamentProgressStatus == 2 || TorunametManagerScript.instance.tournamentProgressStatus == 3)
			{
				Destroy(arrowUp1.gameObject);
				Destroy(arrowDown1.gameObject);
			}
			
			// A tournament scene needs an object tagged MatchCaption carrying a UISprite.
			UISprite tournamentCaption = GameObject.FindGameObjectWithTag("MatchCaption").GetComponent<UISprite>();
			if(TorunametManagerScript.instance.tournamentProgressStatus == 2)
			{
				tournamentCaption.spriteName = "tournament_semiFinal";
				GoogleAnalytics.instance.LogScreen("START_SEMIFINAL_TOURNAMENT");
			}
			else if(TorunametManagerScript.instance.tournamentProgressStatus == 3)
			{
				tournamentCaption.spriteName = "tournament_Final";
				GoogleAnalytics.instance.LogScreen("START_FINAL_TOURNAMENT");
			}
		}
	}
}

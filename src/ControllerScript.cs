using UnityEngine;

/// <summary>
/// What every screen shares: the HUD's input flags, the teams picked, and the settings kept in
/// PlayerPrefs.
/// </summary>
public class ControllerScript {

	public static bool sprintEnabled;
	public static bool playerPassEnabled;
	public static bool playerKickEnabled;
	public static bool playerForceSnatchEnabled;
	public static bool isTorunament;
	public static string team1 = string.Empty;
	public static string team2 = string.Empty;

	// The team names are also the flag sprites' names.
	public static string[] getArrayOfTeams(){
		return new string[] {"Argentina", "Brazil", "England", "France", "Germany", "Italy", "Netherlands", "Spain"};
	}

	public static void LoadGamePlayScene(){
		PlayerPrefs.SetInt("MatchesPlayed", totalNumberOfMatchesPlayed() + 1);
		Application.LoadLevel("GamePlayScene");
	}

	public static bool isSoundOn(){
		return PlayerPrefs.GetInt("SoundOn", 1) == 1;
	}

	public static void toggleSoundOnOff(bool on){
		PlayerPrefs.SetInt("SoundOn", on ? 1 : 0);
		if(on){
			BackgroundMusicController.instance.play();
		} else {
			BackgroundMusicController.instance.GetComponent<AudioSource>().Stop();
		}
	}

	public static bool isFacebookSharingEnabled(){
		return PlayerPrefs.GetInt("FacebookSharing", 1) == 1;
	}

	public static void toggleFacebookSharingOnOff(int on){
		PlayerPrefs.SetInt("FacebookSharing", on);
	}

	// The minutes of play a half lasts, 1 to 5.
	public static int getGamePlayTimeFactor(){
		return PlayerPrefs.GetInt("GamePlayTimeFactor", 2);
	}

	public static void setGamePlayTimeFactor(int factor){
		PlayerPrefs.SetInt("GamePlayTimeFactor", factor);
	}

	public static int totalNumberOfMatchesPlayed(){
		return PlayerPrefs.GetInt("MatchesPlayed", 0);
	}

	public static bool hasUserRatedApp(){
		return PlayerPrefs.GetInt("UserRatedApp", 0) == 1;
	}
}

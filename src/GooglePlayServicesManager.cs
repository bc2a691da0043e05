using UnityEngine;

/// <summary>
/// On the "UI" object: connects to Google Play, then does what it was asked ("leaderboard").
/// </summary>
public class GooglePlayServicesManager : MonoBehaviour {

	public void intializeGooglePlayServices(string action){
		GooglePlayConnection.connect();
		if(action == "leaderboard"){
			Singletone<GooglePlayManager>.instance.showLeaderBoard("leaderboard_score");
		}
	}
}

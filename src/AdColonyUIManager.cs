using UnityEngine;

/// <summary>
/// On the "UI" object: plays AdColony's videos for AdManager. Once one is shown, the rest of that
/// ChangeState pass shows nothing.
/// </summary>
public class AdColonyUIManager : MonoBehaviour {

	public void PlayAVideo(string zone){
		AdColony.playVideo(zone);
		Constants.shouldAdDisplay = false;
	}
}

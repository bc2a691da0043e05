// Stand-in for the AdColony ad SDK, not the network: the video it is asked to play is printed.
using UnityEngine;

public class AdColony {
	public static void playVideo (string zone) { Debug.Log("AdColony plays a video of zone " + zone); }
}

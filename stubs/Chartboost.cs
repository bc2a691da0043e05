// Stand-in for the Chartboost ad SDK, not the network: what it is asked to show is printed.
using UnityEngine;

public class Chartboost {
	public static void showInterstitial () { Debug.Log("Chartboost shows an interstitial"); }
	public static void showMoreApps () { Debug.Log("Chartboost shows more apps"); }
}

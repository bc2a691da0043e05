// Stand-in for the AdMob ad SDK, not the network: what it is asked to show or hide is printed.
using UnityEngine;

public class AdMob {
	public static void showInterstitial () { Debug.Log("AdMob shows an interstitial"); }
	public static void showBanner () { Debug.Log("AdMob shows a banner"); }
	public static void hideBanner () { Debug.Log("AdMob hides the banner"); }
}

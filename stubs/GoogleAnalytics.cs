// Stand-in for the Google Analytics plug-in: a logged screen is printed; nothing is sent.
using UnityEngine;

public class GoogleAnalytics {
	public static GoogleAnalytics instance = new GoogleAnalytics();
	public void LogScreen (string screen) { Debug.Log("Analytics screen " + screen); }
}

// Stand-in for the Google Play games sign-in plug-in, not the service: connecting succeeds at
// once, and a shown leaderboard is printed.
using UnityEngine;

public enum GPConnectionState {STATE_DISCONNECTED, STATE_CONNECTED};

public class GooglePlayConnection {
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

	public static void connect () {
		state = GPConnectionState.STATE_CONNECTED;
		Debug.Log("Google Play connected");
	}
}

public class GooglePlayManager {
	public void showLeaderBoard (string leaderboard) { Debug.Log("Google Play leaderboard " + leaderboard); }
}

public class Singletone<T> where T : new() {
	public static T instance = new T();
}

// Stand-in for the PlayHaven (Upsight) ad SDK, not the network: the placement it is asked to
// show is printed.
using UnityEngine;

public class PlayHaven {
	public static void showPlacement (string placement) { Debug.Log("PlayHaven shows " + placement); }
}

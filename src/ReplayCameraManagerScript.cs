/*
 * Singleton that toggles the score HUD, the joystick and the two team replay cameras around replay
 * playback: playback hides the HUD, and the live-ready call restores it and turns both cameras off
 * 0.8 s later.
 */
using UnityEngine;

public class ReplayCameraManagerScript : MonoBehaviour {

	public GameObject cameraTeam1;
	public GameObject cameraTeam2;

	public GameObject scoreHUD;
	public GameObject joyStick;
	// Use this for initialization
	void Start () {
		// Only cameraTeam1 is hidden at start; cameraTeam2 keeps its scene state.
		cameraTeam1.SetActive(false);
	}
	
	private static ReplayCameraManagerScript mInstance = null;
	public static ReplayCameraManagerScript instance
	{
		get
		{
			return mInstance;
		}
	}
	public void Awake()
	{
		// The first instance is kept, and any later one destroys its whole GameObject.
		if(mInstance == null){
			mInstance = this;
		} else {
			Debug.Log("DESTROY");
			Destroy(this.gameObject);
		}
	}


	public  void __EZR_live_ready(){
		Debug.Log ("__EZR_live_ready");
		Invoke("disableReplayCameras",0.8f);
	}

	public void __EZR_play(){
		joyStick.SetActive(false);
		scoreHUD.SetActive(false);
	}

	private void disableReplayCameras(){
		joyStick.SetActive(true);
		scoreHUD.SetActive(true);
		cameraTeam1.SetActive(false);
		cameraTeam2.SetActive(false);
		cameraTeam1.GetComponent<SmoothFollow>().shouldTrack = false;
		cameraTeam2.GetComponent<SmoothFollow>().shouldTrack = false;
	}

	public void hideHUD (){
		scoreHUD.SetActive(false);
		joyStick.SetActive(false);
	}

	public void showHUD (){
		scoreHUD.SetActive(true);
		joyStick.SetActive(true);
	}
}

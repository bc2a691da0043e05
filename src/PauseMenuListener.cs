/*
 * Freezes game time while the pause menu exists; every button restores normal time before closing,
 * leaving or restarting.
 */
using UnityEngine;

public class PauseMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 0;
	}
	
	public void ResumeButtonClicked()
	{
		Time.timeScale = 1;
		Destroy(transform.root.gameObject);
	}
	
	public void EndMatchButtonClicked()
	{
		Time.timeScale = 1;
		Application.LoadLevel("MainMenuScene");
	}
	
	public void RestartButtonClicked()
	{
		Time.timeScale = 1;
		ControllerScript.LoadGamePlayScene();
	}
}

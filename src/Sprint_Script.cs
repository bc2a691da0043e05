using UnityEngine;

public class Sprint_Script : MonoBehaviour 
{
    void Start () 
	{
	
	}
	
	
	void Update () 
	{
		// Each touch overwrites the flag, so the last touch decides; zero touches leave it
		// unchanged.
		for(int num = 0; num < Input.touchCount; num++)
		{
			Touch touch = Input.touches[num];
			
			if(touch.phase==TouchPhase.Stationary && guiTexture.HitTest(touch.position))
			{
				ControllerScript.sprintEnabled = true;
				Debug.Log("Sprint Pressed");
			}
			else
			{
				ControllerScript.sprintEnabled = false;
				Debug.Log("Sprint Released");
			}
		}
	}
}

using UnityEngine;

public class Sprint_Script : MonoBehaviour 
{
    void Start () 
	{
	
	}
	
	
	void Update () 
	{
		// A touch held on the button sets the flag and ends the loop; otherwise the last touch
		// clears it. Zero touches leave it unchanged.
		for(int num = 0; num < Input.touchCount; num++)
		{
			Touch touch = Input.touches[num];
			
			if(touch.phase==TouchPhase.Stationary && guiTexture.HitTest(touch.position))
			{
				ControllerScript.sprintEnabled = true;
				Debug.Log("Sprint Pressed");
				break;
			}
			else
			{
				ControllerScript.sprintEnabled = false;
				Debug.Log("Sprint Released");
			}
		}
	}
}

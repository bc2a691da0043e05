using UnityEngine;

public class Pass_Script : MonoBehaviour {

	// A reference to the ball controller
	public GameObject sphere;

	void Update () {
		for(int i=0; i<Input.touchCount; i++){
			Touch touch = Input.touches[i];
			// A touch ending on the button sets the flag and ends the loop; otherwise the last
			// touch clears it. With no touches, the flag keeps its previous value.
			if(touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position)){				
				sphere.GetComponent<Sphere>().pressiPhonePassButton = true;				
				break;
			}else{
				sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
			}
		}

	}
		
}

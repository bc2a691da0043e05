using UnityEngine;

/// <summary>
/// A replay camera: while shouldTrack is set it follows its target from behind and above.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public bool shouldTrack;

	void LateUpdate () {
		if(shouldTrack){
			transform.position = target.position - Vector3.forward * distance + Vector3.up * height;
			transform.LookAt(target.position);
		}
	}
}

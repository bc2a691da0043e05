using UnityEngine;

/// <summary>
/// A keeper takes a ball that comes within reach in play, holds it for a moment (every player
/// runs back meanwhile), then kicks it out to the field it faces.
/// </summary>
public class GoalKeeper_Script : MonoBehaviour {

	public enum GoalKeeper_State {RESTING, UP_WITH_BALL};

	public GoalKeeper_State state;
	public Sphere sphere;
	public InGameState_Script inGame;
	private float reach = 2.0f;

	private float timeToKick;

	void Update () {
		timeToKick -= Time.deltaTime;
		if(inGame.state != InGameState_Script.InGameState.PLAYING){
			state = GoalKeeper_State.RESTING;
		} else if(state == GoalKeeper_State.UP_WITH_BALL){
			if(timeToKick < 0){
				sphere.owner = null;
				sphere.GetComponent<Rigidbody>().velocity = transform.forward * 20.0f + new Vector3(0, 8.0f, 0);
				state = GoalKeeper_State.RESTING;
				// A moment before the keeper can take the ball again.
				timeToKick = 1.0f;
			}
		} else if(timeToKick < 0 && (sphere.transform.position - transform.position).magnitude < reach){
			sphere.owner = gameObject;
			state = GoalKeeper_State.UP_WITH_BALL;
			timeToKick = 2.0f;
		}
	}
}

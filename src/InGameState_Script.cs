using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On the main camera: the match's flow. A kick-off waits for the kicking player's pass; in play
/// the clock runs, a half lasting ControllerScript.getGamePlayTimeFactor() minutes; a ball in a
/// goal counts, is replayed, and the conceding team kicks off; at 45 and 90 play stops and the
/// summary opens.
/// </summary>
public class InGameState_Script : MonoBehaviour {

	public enum InGameState {KICK_OFF, PLAYING, GOAL, RESTING};

	public InGameState state = InGameState.KICK_OFF;
	public GameObject lastTouched;
	public static float gameTime;
	public int score_local;
	public int score_visiting;

	public Sphere sphere;
	// The goal PlayerTeam1 defends, and the one OponentTeam defends; each faces the field.
	public Transform localGoal;
	public Transform visitingGoal;
	private string kickOffTeam = "PlayerTeam1";
	private Vector3 lastBallPosition;

	private List<Player_Script> players = new List<Player_Script>();

	void Start () {
		gameTime = 0;
		GameStatsScript.ownTeamPasses = 0;
		GameStatsScript.otherTeamPasses = 0;
		GameStatsScript.ownTeamAttacks = 0;
		GameStatsScript.otherTeamAttacks = 0;
		foreach(GameObject player in GameObject.FindGameObjectsWithTag("PlayerTeam1")){
			players.Add(player.GetComponent<Player_Script>());
		}
		foreach(GameObject player in GameObject.FindGameObjectsWithTag("OponentTeam")){
			players.Add(player.GetComponent<Player_Script>());
		}
		// After every player's Start, which keeps its spawn point.
		Invoke("kickOff", 0);
	}

	void Update () {
		if(state != InGameState.PLAYING){
			return;
		}
		foreach(Player_Script player in players){
			if(player.state == Player_Script.Player_State.PREPARE_TO_KICK_OFF){
				player.state = Player_Script.Player_State.MOVE_AUTOMATIC;
			}
		}
		float end = gameTime < 45 ? 45 : 90;
		gameTime = Mathf.Clamp(gameTime + Time.deltaTime * 45 / (60.0f * ControllerScript.getGamePlayTimeFactor()), 0, end);
		if(inGoal(visitingGoal)){
			score_local++;
			goal("OponentTeam", ReplayCameraManagerScript.instance.cameraTeam1);
		} else if(inGoal(localGoal)){
			score_visiting++;
			goal("PlayerTeam1", ReplayCameraManagerScript.instance.cameraTeam2);
		} else if(gameTime >= end){
			stopPlay(InGameState.RESTING);
			Instantiate(Resources.Load("SubMenus/SummaryMenu"));
		}
		lastBallPosition = sphere.transform.position;
	}

	private bool inGoal(Transform goal){
		Vector3 relative = goal.InverseTransformPoint(sphere.transform.position);
		// Just crossed the line from the field, within the goal's depth: a ball that misses and
		// comes down far behind the goal stays in play, and one coming in from behind is no goal.
		return goal.InverseTransformPoint(lastBallPosition).z >= 0 && relative.z < 0 && relative.z > -2 && Mathf.Abs(relative.x) < 3.66f && relative.y < 2.44f;
	}

	private void goal(string concedingTeam, GameObject replayCamera){
		Debug.Log("GOAL " + score_local + " - " + score_visiting);
		stopPlay(InGameState.GOAL);
		kickOffTeam = concedingTeam;
		replayCamera.SetActive(true);
		replayCamera.GetComponent<SmoothFollow>().shouldTrack = true;
		ReplayManagerScript.play();
	}

	private void stopPlay(InGameState newState){
		state = newState;
		sphere.owner = null;
		sphere.GetComponent<Rigidbody>().velocity = Vector3.zero;
		foreach(Player_Script player in players){
			player.state = Player_Script.Player_State.RESTING;
		}
	}

	// The replay is over.
	void __EZR_live_ready(){
		if(state == InGameState.GOAL){
			kickOff();
		}
	}

	public void setupGameAfterHalfTime(){
		kickOffTeam = "OponentTeam";
		kickOff();
	}

	// Players back at their spawn points, the ball in the centre with the kicking team's nearest
	// player, who passes when ready.
	private void kickOff(){
		Player_Script kicker = null;
		foreach(Player_Script player in players){
			player.transform.position = player.resetPosition;
			player.state = Player_Script.Player_State.PREPARE_TO_KICK_OFF;
			if(player.tag == kickOffTeam && (kicker == null || player.resetPosition.magnitude < kicker.resetPosition.magnitude)){
				kicker = player;
			}
		}
		sphere.transform.position = Vector3.zero;
		sphere.GetComponent<Rigidbody>().velocity = Vector3.zero;
		kicker.transform.LookAt(new Vector3(0, kicker.transform.position.y, 0));
		kicker.state = Player_Script.Player_State.KICK_OFFER;
		sphere.owner = kicker.gameObject;
		state = InGameState.KICK_OFF;
	}
}

using UnityEngine;

/// <summary>
/// The ball. It stays at its owner's feet; in play it keeps the user's control on a PlayerTeam1
/// player and sends the nearest opponent after a ball that the opponents do not hold.
/// </summary>
public class Sphere : MonoBehaviour {

	public GameObject owner;
	public GameObject inputPlayer;
	public float fHorizontal;
	public float fVertical;
	public bool pressiPhonePassButton;
	public InGameState_Script inGame;

	private GameObject[] players;
	private GameObject[] oponents;

	void Start () {
		players = GameObject.FindGameObjectsWithTag("PlayerTeam1");
		oponents = GameObject.FindGameObjectsWithTag("OponentTeam");
	}

	void Update () {
		fHorizontal = Input.GetAxis("Horizontal");
		fVertical = Input.GetAxis("Vertical");
		// One press of the touch pass button is handed on once.
		if(pressiPhonePassButton){
			ControllerScript.playerPassEnabled = true;
			pressiPhonePassButton = false;
		}
		// Just out of the owner's reach, so that only another player's touch changes hands.
		if(owner != null){
			transform.position = owner.transform.position + owner.transform.forward * 0.9f + new Vector3(0, 0.3f, 0);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
		if(inGame.state != InGameState_Script.InGameState.PLAYING){
			return;
		}

		// The owner when team 1 has the ball; while it is loose the player a pass went to keeps
		// control if it can; otherwise the nearest selectable player.
		if(owner != null && owner.tag == "PlayerTeam1"){
			inputPlayer = owner;
		} else if(owner != null || inputPlayer == null || inputPlayer.tag != "PlayerTeam1" || inputPlayer.GetComponent<Player_Script>().temporallyUnselectable){
			inputPlayer = nearest(players);
		}
		if(inputPlayer != null){
			Player_Script user = inputPlayer.GetComponent<Player_Script>();
			if(user.state != Player_Script.Player_State.PASSING && user.state != Player_Script.Player_State.SHOOTING && user.state != Player_Script.Player_State.TACKLE && user.state != Player_Script.Player_State.FORCE_SNATCH && user.state != Player_Script.Player_State.CHANGE_DIRECTION){
				user.state = Player_Script.Player_State.CONTROLLING;
			}
		}

		GameObject chaser = (owner == null || owner.tag == "PlayerTeam1") ? nearest(oponents) : null;
		foreach(GameObject oponent in oponents){
			Player_Script player = oponent.GetComponent<Player_Script>();
			if(oponent == chaser){
				if(player.state == Player_Script.Player_State.MOVE_AUTOMATIC || player.state == Player_Script.Player_State.OPONENT_ATTACK){
					player.state = Player_Script.Player_State.STOLE_BALL;
				}
			} else if(player.state == Player_Script.Player_State.STOLE_BALL || (player.state == Player_Script.Player_State.OPONENT_ATTACK && owner != oponent)){
				player.state = Player_Script.Player_State.MOVE_AUTOMATIC;
			}
		}
	}

	private GameObject nearest(GameObject[] team){
		GameObject best = null;
		float bestDistance = float.MaxValue;
		foreach(GameObject player in team){
			float distance = (player.transform.position - transform.position).magnitude;
			if(distance < bestDistance && !player.GetComponent<Player_Script>().temporallyUnselectable){
				best = player;
				bestDistance = distance;
			}
		}
		return best;
	}
}

/*
 * Drives one outfield footballer through a per-frame state machine: Update picks behaviour from
 * the Player_State value, moves the transform, plays animations and passes the shared sphere's
 * owner field between players. Input steers only the PlayerTeam1 player that the sphere marks as
 * inputPlayer, through Case_Controlling. Other players run automatic behaviours, such as returning
 * to a formation spot, chasing the ball or the opponent attack in Case_Oponent_Attack. Physics
 * callbacks hand over possession on ball contact. Static flags on ControllerScript carry pass,
 * kick, sprint and snatch requests in and are cleared once used, and most movement is scaled by a
 * stamina factor and by Speed.
 */
using UnityEngine;

public class Player_Script : MonoBehaviour {

	public enum Player_State {PREPARE_TO_KICK_OFF, KICK_OFFER, RESTING , GO_ORIGIN, CONTROLLING, PASSING, SHOOTING, MOVE_AUTOMATIC, ONE_STEP_BACK , STOLE_BALL, OPONENT_ATTACK, PICK_BALL, CHANGE_DIRECTION, THROW_IN, CORNER_KICK, TACKLE, FORCE_SNATCH, GET_PASS, WALK_IN};
	public enum TypePlayer {DEFENDER, MIDDLER, ATTACKER};

	/// <summary>
	/// STAMINA_DIVIDER is both the top stamina value and the divisor for the speed factor, which
	/// STAMINA_MIN and STAMINA_MAX bound. Example: stamina 16 gives 16/64 = 0.25, clamped up to
	/// 0.5, so the player runs at half speed; stamina 64 gives full speed.
	/// </summary>
	private const float STAMINA_DIVIDER = 64.0f;
	private const float STAMINA_MIN = 0.5f;
	private const float STAMINA_MAX = 1.0f;
	/// <summary>
	/// Sets how far the formation spot lies from the spawn point. It is also reused as the 20 in
	/// several turn rates, the shot range in Case_Oponent_Attack and the fallback pass speed.
	/// </summary>
	private const float initialDisplacement = 20.0f;
	public GameObject goalKeeper;
	public GameObject goalKeeperOpponent;
	
	public string Name;
	public float Speed = 1.0f;
	public float Strong = 1.0f;
	public float Control = 1.0f;
	
	/// <summary>
	/// Base run speed in units per second; sprinting doubles it and automatic running adds 0.5.
	/// </summary>
	private float playerRunningSpeed = 4.0f;
	public TypePlayer type;
	public Vector3 actualVelocityPlayer;
	private Vector3 oldVelocityPlayer;
	public Sphere sphere;
	private GameObject[] players;
	private GameObject[] oponents;

	public Vector3 resetPosition;
	public Vector3 initialPosition;

	/// <summary>
	/// Seconds left before the player can be selected again; Update counts it down and sets
	/// temporallyUnselectable from it every frame.
	/// </summary>
	[HideInInspector]
	public float timeToBeSelectable = 1.0f;
	private float inputSteer;
	public Transform goalPosition;
	public Transform headTransform;
	[HideInInspector]
	public bool unSelectableWhilePassing;
	[HideInInspector]
	public bool temporallyUnselectable = true;
	public Player_State state;
	/// <summary>
	/// Radius around initialPosition that MOVE_AUTOMATIC tries to keep the player inside.
	/// </summary>
	public float maxDistanceFromPosition = 20.0f;
	/// <summary>
	/// Time since the player last settled at its target in MOVE_AUTOMATIC; running resumes only
	/// after it passes 1 s.
	/// </summary>
	private float timeToRemove = 3.0f;

	public Transform hand_bone;

	public InGameState_Script inGame;

	/// <summary>
	/// Countdown before an attacking opponent looks for a pass.
	/// </summary>
	private float timeToPass = 1.0f;

	public Texture barTexture;
	public Texture barStaminaTexture;
	private int barPosition;

	/// <summary>
	/// In this script stamina is only raised, by 2 per second in Update, and clamped to the range 1
	/// to 64.
	/// </summary>
	public float stamina = STAMINA_DIVIDER;

	private Quaternion initialRotation;

	/// <summary>
	/// Stops any autoplaying clip and starts in PREPARE_TO_KICK_OFF, where Update only turns the
	/// player to face the ball.
	/// </summary>
	void Awake(){
		animation.Stop();		
		state = Player_State.PREPARE_TO_KICK_OFF;
	}

	void OnTriggerEnter(Collider other){
		if("Area_Trigger" == other.gameObject.name && sphere.owner == this.gameObject){ 
		}
	}

	// Use this for initialization
	void Start () {
		// Both goalkeepers and the two team lists are looked up by tag once, so the arrays hold
		// only the objects present when Start runs.
		goalKeeper = GameObject.FindGameObjectWithTag("GoalKeeper");
		goalKeeperOpponent = GameObject.FindGameObjectWithTag("GoalKeeper_Oponent");
		players = GameObject.FindGameObjectsWithTag("PlayerTeam1");			
		
		oponents = GameObject.FindGameObjectsWithTag("OponentTeam");
		// resetPosition keeps the spawn point. initialPosition, the spot used by GO_ORIGIN and
		// MOVE_AUTOMATIC, is 20 units along +z for PlayerTeam1 and along -z for OponentTeam; any
		// other tag keeps the inspector value.
		resetPosition = new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z);
		if(this.gameObject.tag == "PlayerTeam1"){
			 initialPosition = new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z + initialDisplacement);
		}
		if(this.gameObject.tag == "OponentTeam"){
			initialPosition = new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z - initialDisplacement);
		}
		// Several states wait for a clip to finish (pass, shoot, turn, tackle, fight,
		// jump_backwards_bucle), so these speeds also set how long those states last.
		animation["jump_backwards_bucle"].speed = 1.5f;
		animation["starting"].speed = 1.0f;
		animation["starting_ball"].speed = 1.0f;
		animation["running"].speed = 1.2f;
		animation["running_ball"].speed = 1.0f;
		animation["pass"].speed = 1.8f;

		animation["rest"].speed = 1.0f;
		animation["turn"].speed = 1.3f;
		animation["tackle"].speed = 2.0f;
		animation["fight"].speed = 1.2f;
		animation.Play("rest");

		// Body and head rotation are combined once so that LateUpdate can apply the same offset to
		// its look rotation.
		initialRotation = this.transform.rotation*headTransform.rotation;
	}

	/// <summary>
	/// Handles the human-controlled player in CONTROLLING. It turns the axes held on the sphere
	/// into movement along the inGame object's right and forward axes, then reads pass, shoot and
	/// tackle requests. If the sphere's inputPlayer is another object, control has moved on and
	/// this player drops to MOVE_AUTOMATIC.
	/// </summary>
	private void Case_Controlling(){
		if(sphere.inputPlayer == this.gameObject){ 
			Debug.Log (" 1  morgan  enter in sphere");
			if(sphere.fVertical != 0 || sphere.fHorizontal != 0){
				// The previous frame's step is kept so the dot product below can detect a sharp
				// reversal.
				oldVelocityPlayer = actualVelocityPlayer;
				Vector3 horizontal = inGame.transform.right;
				Vector3 vertical = inGame.transform.forward;
				horizontal = horizontal * sphere.fHorizontal;
				vertical = vertical * sphere.fVertical;
				// The target point is flattened to the player's own height so that LookAt only
				// yaws.
				Vector3 direction = this.transform.position + horizontal + vertical;
				direction.y = this.transform.position.y;
				float currentPlayerRunningSpeed = playerRunningSpeed;
				if(sphere.owner == this.gameObject){
					if(animation.IsPlaying("rest")){
						animation.Play("starting_ball");
						currentPlayerRunningSpeed = 1.0f;
					}
					if(!animation.IsPlaying("starting_ball")){
						animation.Play("running_ball");
					}					
				} else {
					currentPlayerRunningSpeed = 1.0f;
					if(animation.IsPlaying("rest")){
						animation.Play("starting");
						currentPlayerRunningSpeed = 1.0f;
					}
					if(!animation.IsPlaying("starting")){
						animation.Play("running");
					}
				}
				// While starting_ball is playing, the value set above is kept: 1 on the frame that
				// clip begins, 4 on its later frames. Otherwise this sets 4, or 8 with sprint, so
				// the 1 set for a player without the ball never lasts.
				if(!animation.IsPlaying("starting_ball")){
					if(ControllerScript.sprintEnabled){
						currentPlayerRunningSpeed = playerRunningSpeed * 2.0f;
					} else {
						currentPlayerRunningSpeed = playerRunningSpeed;
					}
				}
				this.transform.LookAt(direction);
				// Example: stamina 64, Speed 1, sprint on and deltaTime 0.02 give a step of 8 *
				// 0.02 = 0.16 units.
				float stamina_delta = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
				actualVelocityPlayer = this.transform.forward * currentPlayerRunningSpeed * Time.deltaTime * stamina_delta * Speed;
				this.transform.position += actualVelocityPlayer;

				// The dot product of the two unit directions is negative when the heading changes
				// by more than 90 degrees.
				float angle = Vector3.Dot(oldVelocityPlayer.normalized, actualVelocityPlayer.normalized);
				if(angle < 0){
					if(sphere.owner == this.gameObject){
						animation.Play("turn");
						state = Player_State.CHANGE_DIRECTION;
						
						// Faces the player away from the new input while the turn clip plays and
						// pushes the ball along the new input direction, which is the flipped
						// forward negated; CHANGE_DIRECTION flips the facing back once the clip
						// ends.
						this.transform.forward = -this.transform.forward;
						sphere.gameObject.GetComponent<Rigidbody>().AddForce(-this.transform.forward.x * 1500, -this.transform.forward.y * 1500, -this.transform.forward.z * 1500);
					}
				}
			} else {
				animation.Play("rest");
			}
			// Only the ball owner passes. The 2 s delay keeps the player from being picked again
			// at once, and clearing the flag makes one request give one pass.
			if(ControllerScript.playerPassEnabled || Input.GetKey(KeyCode.Space)){
				if(sphere.owner == this.gameObject){
					animation.Play("pass");
					timeToBeSelectable = 2.0f;
					state = Player_State.PASSING;
					ControllerScript.playerPassEnabled = false;
					// An attack is counted for PlayerTeam1 when the goal is under 30 units away
					// and in front (positive local z); the shot branch below repeats this check.
					if(this.gameObject.tag == "PlayerTeam1"){
						float distance = (goalPosition.position-this.transform.position).magnitude;
						Vector3 relative = this.transform.InverseTransformPoint(goalPosition.position );
						if(distance < 30f && relative.z > 0){
							GameStatsScript.ownTeamAttacks++;
							Debug.Log("------>>> OWN ATTACK");
						}
					}
				}	
			}
			if(ControllerScript.playerKickEnabled  || Input.GetKey(KeyCode.LeftControl)){
				if(sphere.owner == this.gameObject){
					animation.Play("shoot");
					timeToBeSelectable = 2.0f;
					state = Player_State.SHOOTING;
					ControllerScript.playerKickEnabled = false;
					if(this.gameObject.tag == "PlayerTeam1"){
						float distance = (goalPosition.position-this.transform.position).magnitude;
						Vector3 relative = this.transform.InverseTransformPoint(goalPosition.position );
						if(distance < 30f && relative.z > 0){
							GameStatsScript.ownTeamAttacks++;
							Debug.Log("------>>> OWN ATTACK");
						}
					}
				}	
			}
			// The same pass input, given by a player without the ball, becomes a tackle.
			if(ControllerScript.playerPassEnabled || Input.GetKey(KeyCode.Space)){
				if(sphere.owner != this.gameObject){
					animation.Play("tackle");
					state = Player_State.TACKLE;
					ControllerScript.playerPassEnabled = false;
				}	
			}
		} else {
			Debug.Log ("  8   morgan  enter in other case of controlling");
			state = Player_State.MOVE_AUTOMATIC;
		}
	}

	/// <summary>
	/// Returns true as soon as any given object lies ahead of this player (positive local z), and
	/// false if none does or the array is empty; the player's own position gives z 0 and never
	/// counts.
	/// </summary>
	private bool NoOneInFront(GameObject[] team_players){
		foreach(GameObject currentPlayer in team_players){
			Vector3 relative = this.transform.InverseTransformPoint(currentPlayer.transform.position);
			if(relative.z > 0){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Runs an opponent's attack with the ball: it steers toward goalPosition and runs, passes on a
	/// timer when a teammate is ahead and shoots when close, and also starts or stops replay
	/// recording by distance to goal.
	/// </summary>
	private void Case_Oponent_Attack(){
		
		actualVelocityPlayer = this.transform.forward * playerRunningSpeed * Time.deltaTime;
		animation.Play("running_ball");
		Vector3 relativeGoalPosition = this.transform.InverseTransformPoint(goalPosition.position);
		// The steer is the sine of the goal's bearing, between -1 and 1, so the turn is at most 10
		// degrees per frame. Example: a goal 45 degrees to the right gives about 0.71, a 7.1
		// degree turn.
		inputSteer = relativeGoalPosition.x / relativeGoalPosition.magnitude;
		this.transform.Rotate(0,inputSteer*10.0f,0); 
		float stamina_delta = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
		this.transform.position += this.transform.forward * playerRunningSpeed * Time.deltaTime *  stamina_delta * Speed;
		// If no teammate is ahead, the timer stays negative and the check repeats every frame
		// until one is.
		timeToPass -= Time.deltaTime;
		if(timeToPass < 0){ 
			bool canpass = NoOneInFront(oponents);
			if(canpass){
				timeToPass = Random.Range(1f,5f);
				state = Player_State.PASSING;
				animation.Play("pass");
				timeToBeSelectable = 1.0f;
				temporallyUnselectable = true;
			}
		}

		// The shot check runs after the pass check, so within 20 units of a goal in front the
		// state ends as SHOOTING even if a pass started this frame.
		float distance = (goalPosition.position-this.transform.position).magnitude;
		Vector3 relative = this.transform.InverseTransformPoint(goalPosition.position );
		if(distance < initialDisplacement && relative.z > 0){
			GameStatsScript.otherTeamAttacks++;
		 	state = Player_State.SHOOTING;
	         animation.Play("shoot");
		 	timeToBeSelectable = 1.0f;
		 	temporallyUnselectable = true;
		}

		// Recording runs while within 30 units of a goal in front and stops otherwise.
		if(distance < 30f && relative.z > 0){
			ReplayManagerScript.start();
		} else {
			ReplayManagerScript.stop();
		}
	}

	/// <summary>
	/// Runs after animation so the head turn is not overwritten. When the ball is ahead, the head
	/// looks at a point 1 unit above it, with the stored start offset applied and roll forced to
	/// -90 degrees.
	/// </summary>
	void LateUpdate(){
		Vector3 relativeBallPosition = this.transform.InverseTransformPoint(sphere.gameObject.transform.position);
		if(relativeBallPosition.z > 0){
			Quaternion lookOrientation = Quaternion.LookRotation(sphere.transform.position + new Vector3(0,1f,0) - headTransform.position );
			headTransform.rotation =	 lookOrientation * this.initialRotation;
			headTransform.eulerAngles = new Vector3(headTransform.eulerAngles.x, headTransform.eulerAngles.y, -90 );
		}
	}

	// Update is called once per frame
	void Update () {
		
		if(sphere.owner == this.gameObject && this.gameObject.tag == "OponentTeam"){
					Debug.Log ("opponent state is  "+state);
		}
		if(sphere.owner == this.gameObject && this.gameObject.tag == "PlayerTeam1"){
					Debug.Log ("player state is  "+state);
		}
	
		// While either goalkeeper is in UP_WITH_BALL, every player is forced into GO_ORIGIN each
		// frame, overriding any other state.
		if(goalKeeper.gameObject.GetComponent<GoalKeeper_Script>().state == GoalKeeper_Script.GoalKeeper_State.UP_WITH_BALL || goalKeeperOpponent.gameObject.GetComponent<GoalKeeper_Script>().state == GoalKeeper_Script.GoalKeeper_State.UP_WITH_BALL){
			state = Player_State.GO_ORIGIN;
		}
		if(state == Player_State.CONTROLLING){
			// A force-snatch request applies only when the ball is free or held by an object not
			// tagged PlayerTeam1.
			if(ControllerScript.playerForceSnatchEnabled){
				if(sphere.owner == null || sphere.owner.gameObject.tag != "PlayerTeam1")
					state = Player_State.FORCE_SNATCH;	
			}
			// For a ball holder not tagged OponentTeam, replay recording runs while within 30
			// units of a goal in front.
			if(sphere.owner == this.gameObject && this.gameObject.tag != "OponentTeam"){ 
				float distance = (goalPosition.position-this.transform.position).magnitude;
				Vector3 relative = this.transform.InverseTransformPoint(goalPosition.position );
				if(distance < 30f && relative.z > 0){
					ReplayManagerScript.start();
				} else {
					ReplayManagerScript.stop();
				}
			}
		} 

		// Recovers 2 stamina per second, clamped between 1 and 64.
		stamina += STAMINA_MAX * 2.0f * Time.deltaTime;
		stamina = Mathf.Clamp(stamina, STAMINA_MAX, STAMINA_DIVIDER);

		switch(state){
			// WALK_IN moves straight ahead at 2 units per second, and nothing in this switch
			// leaves it.
			case Player_State.WALK_IN:
				animation.Play("running");
				float stamina_delta1 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
				this.transform.position += this.transform.forward * 2.0f * Time.deltaTime *  stamina_delta1 * Speed;
				break;
			// Chases the ball at 13 units per second, turning up to 20 degrees per frame; the
			// distance test uses the ball position measured before this frame's move.
			case Player_State.FORCE_SNATCH:
				Vector3 relativeBall = this.transform.InverseTransformPoint(sphere.transform.position);					
				inputSteer = relativeBall.x / relativeBall.magnitude;
				this.transform.Rotate(0,inputSteer*20.0f,0);
				animation.Play("running");
				float stamina_delta2 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
				this.transform.position += this.transform.forward * 13f * Time.deltaTime *  stamina_delta2 * Speed;
				// Possession is taken once the ball is within 1 of the player.
				if(relativeBall.magnitude < 1.0f){
					animation.Play("tackle");
					state = Player_State.TACKLE;
					sphere.owner = this.gameObject;
					ControllerScript.playerForceSnatchEnabled = false;
				}
				break;
			// Runs at the ball like FORCE_SNATCH, but takes control once the ball is no more than
			// 1 unit ahead in local z, which also holds when the ball is behind.
			case Player_State.GET_PASS:
				Vector3 relativeBall1 = this.transform.InverseTransformPoint(sphere.transform.position);					
				inputSteer = relativeBall1.x / relativeBall1.magnitude;
				this.transform.Rotate(0,inputSteer*initialDisplacement,0);
				animation.Play("running");
				float stamina_delta3 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
				this.transform.position += this.transform.forward * 13f * Time.deltaTime * stamina_delta3 * Speed;
				Debug.Log(relativeBall1.z);
				if(relativeBall1.z <= 1.0f){
					Debug.Log("---->>>>> statr controlling");
					state = Player_State.CONTROLLING;
					sphere.owner = this.gameObject;
				}
				break;
			case Player_State.PREPARE_TO_KICK_OFF:
				this.transform.LookAt(new Vector3(sphere.transform.position.x, this.transform.position.y, sphere.transform.position.z));
				break;
			// The kick-off taker passes on a pass or kick request, while an opponent kicker passes
			// at once; either way the match state switches to PLAYING.
			case Player_State.KICK_OFFER:
				if(ControllerScript.playerPassEnabled || ControllerScript.playerKickEnabled || this.gameObject.tag == "OponentTeam" || Input.GetKey(KeyCode.Space)){
					animation.Play("pass");
					timeToBeSelectable = 2.0f;
					state = Player_State.PASSING;
					inGame.state = InGameState_Script.InGameState.PLAYING;
					ControllerScript.playerPassEnabled = false;
					ControllerScript.playerKickEnabled = false;
				}
				break;
			case Player_State.THROW_IN:
				break;
			case Player_State.CORNER_KICK:
				break;
			// Once the turn clip ends, the facing flipped during the turn is restored, the capsule
			// collider is enabled and control resumes.
			case Player_State.CHANGE_DIRECTION:
				if(!animation.IsPlaying("turn")){
					this.gameObject.GetComponent<CapsuleCollider>().enabled = true;
					this.transform.forward = -this.transform.forward;
					animation.Play("rest");
					state = Player_State.CONTROLLING;
				}
				break;
			case Player_State.CONTROLLING:
				// Only PlayerTeam1 takes input; an opponent left in CONTROLLING stays still.
				if(this.gameObject.tag == "PlayerTeam1"){ 
					Case_Controlling();
				} 
				break;
			case Player_State.OPONENT_ATTACK:
				Case_Oponent_Attack();
				break;
			// Runs forward at 4 until fight stops playing, then attacks if it is an opponent or
			// otherwise moves automatically.
			case Player_State.PICK_BALL:
				this.transform.position += this.transform.forward * Time.deltaTime * playerRunningSpeed;
				if(!animation.IsPlaying("fight")){
					if(this.gameObject.tag == "OponentTeam"){
						state = Player_State.OPONENT_ATTACK;
					} else {
						state = Player_State.MOVE_AUTOMATIC;
					}
				}
				break;
			case Player_State.SHOOTING:
				// The shot leaves while the shooter still owns the ball: at once for PlayerTeam1,
				// and after 20 percent of the shoot clip for OponentTeam (&& binds before ||).
				if(!animation.IsPlaying("shoot")){
					state = Player_State.MOVE_AUTOMATIC;
				}
				if(sphere.owner == this.gameObject && this.gameObject.tag == "PlayerTeam1" || (animation["shoot"].normalizedTime > 0.2f && sphere.owner == this.gameObject && this.gameObject.tag == "OponentTeam") )
				{
					state = Player_State.MOVE_AUTOMATIC;
					sphere.owner = null;
					if(this.gameObject.tag == "PlayerTeam1"){
						// 30 units per second along the facing with an upward 3; opponents instead
						// get a random upward 4 to 10.
						sphere.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(this.transform.forward.x*30, 3, this.transform.forward.z*30 );
						barPosition = 0;
					} else {
						float randomHeight1 = Random.Range(4f,10f);
						sphere.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(this.transform.forward.x*30, randomHeight1, this.transform.forward.z*30 );
					}
				}
				break;
			case Player_State.PASSING:
				// Release happens once the pass clip passes 30 percent and the passer still owns
				// the ball; a passer who lost the ball earlier sends no pass.
				if(!animation.IsPlaying("pass")){
					state = Player_State.MOVE_AUTOMATIC;
				}
				if(animation["pass"].normalizedTime > 0.3f && sphere.owner == this.gameObject){
					if(this.gameObject.tag == "PlayerTeam1"){
						GameStatsScript.ownTeamPasses++;
					} else {
						GameStatsScript.otherTeamPasses++;
					}
					sphere.owner = null;
					// Picks the teammate ahead with the smallest sum of distance and sideways
					// offset, and 1000 marks none found. Example: a teammate 10 ahead and 6 to the
					// side scores about 11.7 + 6 = 17.7, beating one straight ahead at 20.
					GameObject dest = null;
					float minDistance = 1000;
					if(this.gameObject.tag == "PlayerTeam1"){
						foreach(GameObject currentPlayer in players){
							if(currentPlayer != this.gameObject){ 
								Vector3 relative = this.transform.InverseTransformPoint(new Vector3(currentPlayer.transform.position.x,currentPlayer.transform.position.y, currentPlayer.transform.position.z));
								float z = relative.magnitude;
								float x = Mathf.Abs(relative.x);
								// The sideways cut-off is 65 for PlayerTeam1 but only 15 for
								// opponents.
								if(relative.z > 0 &&  x < 65 && z+x < minDistance){ 
									minDistance = z+x;
									dest = currentPlayer;
								}
							}
						}
					} else {
						foreach(GameObject currentPlayer in oponents){
							if(currentPlayer != this.gameObject){
								Vector3 relative = this.transform.InverseTransformPoint(new Vector3(currentPlayer.transform.position.x,currentPlayer.transform.position.y, currentPlayer.transform.position.z));
								float z = relative.magnitude;
								float x = Mathf.Abs(relative.x);
								if(relative.z > 0 &&  x < 15 && z+x < minDistance){ 					
									minDistance = z+x;
									dest = currentPlayer;
								}
							}
						}
					}
					if(minDistance !=1000){
						// The receiver becomes the sphere's inputPlayer, which is what lets
						// Case_Controlling accept input from it.
						sphere.inputPlayer = dest;
						Vector3 destCenterPosition = (dest.transform.position - this.transform.position).normalized;					
						// Ball speed is 1.4 times the distance, clamped to 15 to 40, with a fifth
						// of it upward. Example: 20 units gives 28 with lift 5.6, and 5 units
						// gives 7, raised to 15, with lift 3.
						float distance = (dest.transform.position - this.transform.position).magnitude * 1.4f;
						distance = Mathf.Clamp(distance, 15, 40);
						sphere.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(destCenterPosition.x*distance, distance/5.0f, destCenterPosition.z*distance);
					} else {
						// With no receiver, the ball goes straight ahead at 20.
						sphere.gameObject.GetComponent<Rigidbody>().velocity = this.transform.forward * initialDisplacement;
					}
				}
				break;
			// Runs to initialPosition, turning up to 10 degrees per frame, and hands over to
			// MOVE_AUTOMATIC within 1 unit of it.
			case Player_State.GO_ORIGIN:
				animation.Play("running");
				Vector3 relative1 = this.transform.InverseTransformPoint(new Vector3(initialPosition.x, initialPosition.y,initialPosition.z));
				inputSteer = relative1.x / relative1.magnitude;
				// A target straight behind gives a steer of 0, so it is set to 10, a 100 degree
				// turn.
				if(inputSteer == 0 && relative1.z < 0){
					inputSteer = 10;
				}
				this.transform.Rotate(0,inputSteer*10f,0);
				float stamina_delta4 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
				this.transform.position += this.transform.forward * playerRunningSpeed * Time.deltaTime * stamina_delta4 * Speed;
				// This second step is not scaled by stamina or Speed.
				this.transform.position += this.transform.forward * playerRunningSpeed * Time.deltaTime;
				if(relative1.magnitude < 1.0f){
					state = Player_State.MOVE_AUTOMATIC;
				}
				break;
			// Keeps the player near its spot. Beyond maxDistanceFromPosition it heads back;
			// otherwise it aims at a point maxDistanceFromPosition from initialPosition toward the
			// ball, holds still between 2 and 5 units from the ball and backs off when closer than
			// 2.
			case Player_State.MOVE_AUTOMATIC:
				timeToRemove += Time.deltaTime;
				float actualDistanceFromOriginalPosition = (this.transform.position - initialPosition).magnitude;
				float distanceFromBall = (this.transform.position - sphere.transform.position).magnitude;
				if(actualDistanceFromOriginalPosition > maxDistanceFromPosition){
					Vector3 relative2 = this.transform.InverseTransformPoint(new Vector3(initialPosition.x, initialPosition.y,initialPosition.z));
					inputSteer = relative2.x / relative2.magnitude;
					if(inputSteer == 0 && relative2.z < 0){
						inputSteer = 10;
					}
					this.transform.Rotate(0,inputSteer*initialDisplacement,0);
					animation.Play("running");
					float stamina_delta5 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
					this.transform.position += this.transform.forward * (playerRunningSpeed+0.5f) * Time.deltaTime * stamina_delta5 * Speed;
				} else {						
					Vector3 ballActualPosition = sphere.transform.position;
					Vector3 diff = (ballActualPosition - this.transform.position).normalized;
					Vector3 followBallPosition = initialPosition + diff*maxDistanceFromPosition;
					Vector3 relative = new Vector3(followBallPosition.x, followBallPosition.y, followBallPosition.z); 
					if(distanceFromBall > 5){
						relative = this.transform.InverseTransformPoint(new Vector3(followBallPosition.x, followBallPosition.y,followBallPosition.z));
					} else if(distanceFromBall < 5 && distanceFromBall > 2){
						// The player's own position gives a zero local vector, so
						// relative.magnitude is below 1.5 and the player stops and faces the ball.
						relative = this.transform.InverseTransformPoint(new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z));
					} else if(distanceFromBall < 2){
						animation.Play("jump_backwards_bucle");
						state = Player_State.ONE_STEP_BACK;
						// This break leaves the whole switch and skips the steering below.
						break;
					} 
					inputSteer = relative.x / relative.magnitude;
					if(inputSteer == 0 && relative.z < 0){
						inputSteer = 10;
					}
					// A steer of 0, or none when the target is the player's own spot, keeps the heading.
					if(Mathf.Abs(inputSteer) > 0){
						this.transform.Rotate(0,inputSteer*initialDisplacement,0);
					}
					// Reaching the target resets timeToRemove, so if the target then moves away
					// the player waits 1 s before running again.
					if(relative.magnitude < 1.5f){
						this.transform.LookAt(new Vector3(sphere.GetComponent<Transform>().position.x, this.transform.position.y, sphere.GetComponent<Transform>().position.z));
						animation.Play("rest");
						timeToRemove = 0;
					} else if(timeToRemove > 1.0f){
						animation.Play("running");
						float stamina_delta6 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
						this.transform.position += this.transform.forward * (playerRunningSpeed +0.5f) * Time.deltaTime * stamina_delta6 * Speed;
					}
				}
				break;
			case Player_State.RESTING:
				this.transform.LookAt(new Vector3(sphere.GetComponent<Transform>().position.x, this.transform.position.y, sphere.GetComponent<Transform>().position.z));
				animation.Play("rest");
				break;
			// Steps backward at 4 units per second until jump_backwards_bucle ends.
			case Player_State.ONE_STEP_BACK:
				if(!animation.IsPlaying("jump_backwards_bucle")){
					state = Player_State.MOVE_AUTOMATIC;
				}
				this.transform.position -= this.transform.forward * Time.deltaTime * 4f;
				break;		
			// STOLE_BALL chases the ball at speed 4, and nothing in this switch leaves it.
			case Player_State.STOLE_BALL:
				Vector3 relativeBall2 = this.transform.InverseTransformPoint(sphere.transform.position);					
				inputSteer = relativeBall2.x / relativeBall2.magnitude;
				this.transform.Rotate(0,inputSteer*initialDisplacement,0);
				animation.Play("running");
				float stamina_delta7 = Mathf.Clamp(stamina / STAMINA_DIVIDER, STAMINA_MIN, STAMINA_MAX);
				this.transform.position += this.transform.forward * playerRunningSpeed * Time.deltaTime *  stamina_delta7 * Speed;
				break;
			case Player_State.TACKLE:
				if(animation.IsPlaying("tackle")){
					// The lunge slows as the clip plays: 10 units per second at the start, 5
					// halfway through and 0 at the end.
					this.transform.position += this.transform.forward * (Time.deltaTime * (1 - animation["tackle"].normalizedTime) * 10);
				} else {
					animation.Play("rest");
					temporallyUnselectable = false;
					state = Player_State.MOVE_AUTOMATIC;
				}
				break;			
		}
		
		// This runs after the switch, so it overrides any temporallyUnselectable value set in
		// Update this frame. Example: a pass sets 2.0, keeping the player unselectable for about 2
		// s.
		timeToBeSelectable -= Time.deltaTime;		
		if(timeToBeSelectable < 0.0f){
			temporallyUnselectable = false;
		} else {
			temporallyUnselectable = true;
		}
	}
	
	/// <summary>
	/// Ball contact gives a PlayerTeam1 player that is not tackling immediate ownership and
	/// CONTROLLING, and clears any force-snatch request.
	/// </summary>
	void OnCollisionEnter(Collision coll){
		if(coll.collider.transform.gameObject.tag == "Ball" && this.gameObject.tag == "PlayerTeam1" && !animation.IsPlaying("tackle")){
			sphere.owner = this.gameObject;

			unSelectableWhilePassing = false;
			state = Player_State.CONTROLLING;
			ControllerScript.playerForceSnatchEnabled = false;
		}
	}
	
	/// <summary>
	/// On each physics step of ball contact, a selectable player is recorded as last to touch the
	/// ball, and a tackling player shoves it 1 unit forward. If the ball sits below 0.35 in the
	/// player's local height, its rotation is reset and the player takes ownership, and an opponent
	/// then starts its attack.
	/// </summary>
	void OnCollisionStay(Collision coll){
		if(coll.collider.transform.gameObject.tag == "Ball" && !this.gameObject.GetComponent<Player_Script>().temporallyUnselectable){
			inGame.lastTouched = this.gameObject;
			if(state == Player_State.TACKLE){
				sphere.transform.position += this.transform.forward;
			}
			Vector3 relative = this.transform.InverseTransformPoint(sphere.gameObject.transform.position);
			if(relative.y < 0.35f){ 
				coll.rigidbody.rotation = Quaternion.identity;
				GameObject g = coll.collider.transform.gameObject;
				g.GetComponent<Sphere>().owner = this.gameObject;
				if(this.gameObject.tag == "OponentTeam"){
					state = Player_State.OPONENT_ATTACK;
				}
			}
		}
	}

	void OnGUI(){
	}
}

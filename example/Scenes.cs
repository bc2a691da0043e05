/*
 * Registers the scenes and builds the game's starting objects for the host engine. Start clears
 * Engine, gives each scene name a builder, and makes the objects kept across scenes inside
 * Engine.Build. It then loads the team selection scene and runs one frame. GamePlay is the
 * gameplay scene's builder: it creates the camera, ball, goals, keepers, players, HUD and replay
 * cameras, and sets the script fields that the scene's scripts read from one another.
 */
using UnityEngine;

/// <summary>
/// The host's part of Unity's: the objects kept across scenes and the scenes, built as the editor
/// would have laid them out. Tests start the game through here too.
/// </summary>
public static class Scenes {

	// A fresh start of the game, on the team selection screen.
	public static void Start () {
		Engine.Reset();
		// The main menu scene creates nothing; the team selection scene holds only one object,
		// which carries SceneManager.
		Engine.scenes["MainMenuScene"] = () => {};
		Engine.scenes["TeamSelectionScene"] = () => new GameObject("SceneManager").AddComponent<SceneManager>();
		Engine.scenes["GamePlayScene"] = GamePlay;
		Engine.Build(() => {
			GameObject ui = Kept("UI");
			// The ads command finds AdManager through this tag, so the tag must stay "UI".
			ui.tag = "UI";
			ui.AddComponent<AdManager>();
			ui.AddComponent<ChartbhoostUIManager>();
			ui.AddComponent<AdmobUIManager>();
			ui.AddComponent<AdColonyUIManager>();
			ui.AddComponent<PlayHavenUIManger>();
			ui.AddComponent<GooglePlayServicesManager>();
			Kept("LevelSelectionManager").AddComponent<LevelSelectionManager>();
			Kept("TorunametManager").AddComponent<TorunametManagerScript>();
			// BackgroundMusicController.play and toggleSoundOnOff read the AudioSource on the
			// controller's own object, so both components go on this one object.
			GameObject music = Kept("BackgroundMusic");
			music.AddComponent<AudioSource>();
			music.AddComponent<BackgroundMusicController>();
			return ui;
		});
		Engine.Run(() => Application.LoadLevel("TeamSelectionScene"));
		// The first frame is shown before any input can come.
		Engine.Frame(Program.frameTime);
	}

	static GameObject Kept (string name) {
		GameObject kept = new GameObject(name);
		// DontDestroyOnLoad keeps the object through later LoadLevel calls, so these objects are
		// made once per Start and not per scene.
		Object.DontDestroyOnLoad(kept);
		return kept;
	}

	// Team 1 attacks +z, the opponents -z; the goals stand at z = -50 and z = 50.
	static void GamePlay () {
		// The camera stands behind team 1's half, at z = -60 and 30 up. It also carries the
		// match's InGameState_Script, which the objects below are given.
		GameObject camera = Tagged("MainCamera", "MainCamera", new Vector3(0, 30, -60));
		camera.AddComponent<Camera>();
		InGameState_Script inGame = camera.AddComponent<InGameState_Script>();

		// With its centre 0.3 up and a radius of 0.3, the ball's bottom touches y = 0.
		GameObject ball = Tagged("Ball", "Ball", new Vector3(0, 0.3f, 0));
		Sphere sphere = ball.AddComponent<Sphere>();
		sphere.inGame = inGame;
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>().radius = 0.3f;
		// Must come before Keeper and Player, which copy inGame.sphere into their scripts;
		// Sphere.Update and kickOff read this field too.
		inGame.sphere = sphere;

		// The local goal at z = -50 already faces +z, toward the field. The visiting goal is
		// turned 180 degrees so that it faces -z. inGoal counts local z below 0 as behind the
		// line, so a ball at world z = 51 is at local z = -1 in the visiting goal, inside the
		// 2-deep goal.
		inGame.localGoal = Tagged("LocalGoal", "Goal", new Vector3(0, 0, -50)).transform;
		inGame.visitingGoal = Tagged("VisitingGoal", "Goal", new Vector3(0, 0, 50)).transform;
		inGame.visitingGoal.Rotate(0, 180, 0);
		// Keepers stand one unit in front of their goals and face the centre; GoalKeeper_Script
		// kicks along that forward direction.
		Keeper("GoalKeeper", "GoalKeeper", -49, inGame);
		Keeper("GoalKeeper_Oponent", "GoalKeeper_Oponent", 49, inGame);

		// Each opponent gets its team-mate's spawn point negated: Player1 is at (0,0,-2) and
		// Oponent1 is at (0,0,2), which puts both teams at the same distances from the centre.
		Vector3[] spawns = {new Vector3(0, 0, -2), new Vector3(8, 0, -1), new Vector3(-12, 0, -15), new Vector3(5, 0, -30)};
		for(int i = 0; i < spawns.Length; i++){
			// Player takes the tag first and the name second. Sphere and InGameState_Script find
			// the teams through the tags PlayerTeam1 and OponentTeam.
			Player("PlayerTeam1", "Player" + (i + 1), spawns[i], inGame.visitingGoal, inGame);
			Player("OponentTeam", "Oponent" + (i + 1), spawns[i] * -1, inGame.localGoal, inGame);
		}

		GameObject scoreHUD = Tagged("ScoreHUD", "Untagged", Vector3.zero);
		GameObject joyStick = Tagged("Joystick", "Untagged", Vector3.zero);
		GameObject pass = Tagged("PassButton", "Untagged", Vector3.zero);
		// The touch command presses the centre of pixelInset: for this button that is (860 + 80/2,
		// 40 + 80/2) = (900, 80).
		pass.AddComponent<GUITexture>().pixelInset = new Rect(860, 40, 80, 80);
		// Pass_Script is given the ball's GameObject, not its Sphere component.
		pass.AddComponent<Pass_Script>().sphere = ball;
		GameObject sprint = Tagged("SprintButton", "Untagged", Vector3.zero);
		sprint.AddComponent<GUITexture>().pixelInset = new Rect(760, 40, 80, 80);
		sprint.AddComponent<Sprint_Script>();

		// Both replay cameras follow the ball, but SmoothFollow moves a camera only once
		// shouldTrack is set, which goal does for the scoring side's camera.
		ReplayCameraManagerScript replay = Tagged("ReplayCameraManager", "Untagged", Vector3.zero).AddComponent<ReplayCameraManagerScript>();
		replay.cameraTeam1 = ReplayCamera("ReplayCameraTeam1", ball);
		replay.cameraTeam2 = ReplayCamera("ReplayCameraTeam2", ball);
		replay.scoreHUD = scoreHUD;
		replay.joyStick = joyStick;
		Tagged("EZReplayManager", "Untagged", Vector3.zero).AddComponent<EZReplayManager>();
	}

	static GameObject Tagged (string name, string tag, Vector3 position) {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = position;
		return o;
	}

	static void Keeper (string name, string tag, float z, InGameState_Script inGame) {
		GameObject keeper = Tagged(name, tag, new Vector3(0, 0, z));
		// The keeper faces the centre spot.
		keeper.transform.LookAt(Vector3.zero);
		GoalKeeper_Script script = keeper.AddComponent<GoalKeeper_Script>();
		script.sphere = inGame.sphere;
		script.inGame = inGame;
	}

	static void Player (string tag, string name, Vector3 position, Transform goal, InGameState_Script inGame) {
		GameObject player = Tagged(name, tag, position);
		// Every player starts facing the centre spot.
		player.transform.LookAt(Vector3.zero);
		player.AddComponent<Animation>();
		player.AddComponent<CapsuleCollider>();
		Player_Script script = player.AddComponent<Player_Script>();
		script.Name = name;
		script.sphere = inGame.sphere;
		script.inGame = inGame;
		script.goalPosition = goal;
		// Head and Hand are children placed 1.8 and 1.2 above the player. For Player1 at (0,0,-2),
		// the head is placed at (0,1.8,-2).
		script.headTransform = Child(player, "Head", 1.8f);
		script.hand_bone = Child(player, "Hand", 1.2f);
	}

	static Transform Child (GameObject parent, string name, float height) {
		GameObject child = Tagged(name, "Untagged", parent.transform.position + new Vector3(0, height, 0));
		// The world position is set before the parent is assigned.
		child.transform.parent = parent.transform;
		return child.transform;
	}

	static GameObject ReplayCamera (string name, GameObject ball) {
		GameObject camera = Tagged(name, "Untagged", Vector3.zero);
		camera.AddComponent<Camera>();
		// With SmoothFollow's default distance of 10 and height of 5, the camera sits 10 behind
		// the ball on -z and 5 above it.
		camera.AddComponent<SmoothFollow>().target = ball.transform;
		return camera;
	}
}

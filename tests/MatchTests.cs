using UnityEngine;
using Xunit;

public class MatchTests : GameTest {

	static float Z (string name) { return GameObject.Find(name).transform.position.z; }

	[Fact]
	public void UserKickOffPassReachesATeammateWhoRunsAndShoots () {
		KickOff();
		GameObject receiver = GameObject.Find("Player2");
		Assert.Equal(receiver, Ball.owner);
		Assert.Equal(receiver, Ball.inputPlayer);
		Assert.Equal(Player_Script.Player_State.CONTROLLING, Player("Player2").state);
		Assert.Equal(InGameState_Script.InGameState.PLAYING, InGame.state);
		Assert.Equal(1, GameStatsScript.ownTeamPasses);

		float z = Z("Player2");
		Play("axis 0 1", "frames 15", "axis 0 0");
		Assert.True(Z("Player2") > z + 0.5f);
		Assert.Equal(receiver, Ball.owner);

		Play("key LeftControl down", "frames 2", "key LeftControl up");
		Assert.Null(Ball.owner);
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.z > 25);
	}

	[Fact]
	public void TouchPassButtonKicksOffAndSprintButtonDoublesTheRun () {
		Play("click StartButton", "frames 40", "touch PassButton Ended SprintButton Ended", "frames 30");
		Assert.Equal(GameObject.Find("Player2"), Ball.owner);
		Assert.Equal(1, GameStatsScript.ownTeamPasses);

		Play("axis 0 1", "frames 40");
		float z = Z("Player2");
		Play("frames 10");
		float walk = Z("Player2") - z;
		Play("touch SprintButton Stationary PassButton Stationary");
		Assert.True(ControllerScript.sprintEnabled);
		z = Z("Player2");
		Play("frames 10");
		Assert.InRange((Z("Player2") - z) / walk, 1.9f, 2.1f);
		Play("touch SprintButton Ended");
		Assert.False(ControllerScript.sprintEnabled);
	}

	static GameObject OpponentSteals () {
		for(int i = 0; i < 300 && (Ball.owner == null || Ball.owner.tag != "OponentTeam"); i++) Play("frames 1");
		return Ball.owner;
	}

	[Fact]
	public void OpponentChasesTheLooseBallTakesItAttacksAndShootsNearTheGoal () {
		Play("click StartButton", "frames 40", "key Space down", "frames 2", "key Space up", "frames 5");
		Assert.Null(Ball.owner);
		Assert.Equal(Player_Script.Player_State.STOLE_BALL, Player("Oponent1").state);
		Assert.Equal(Player_Script.Player_State.MOVE_AUTOMATIC, Player("Oponent2").state);
		GameObject thief = OpponentSteals();
		Assert.Equal("OponentTeam", thief.tag);
		Assert.Equal(Player_Script.Player_State.OPONENT_ATTACK, thief.GetComponent<Player_Script>().state);

		// Carried to 15 from the goal, it shoots, downwards in z.
		thief.transform.position = new Vector3(0, 0, -35);
		thief.transform.LookAt(new Vector3(0, 0, -50));
		Ball.transform.position = new Vector3(0, 0.3f, -35.9f);
		Play("frames 10");
		Assert.Equal(1, GameStatsScript.otherTeamAttacks);
		Assert.Null(Ball.owner);
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.z < -20);
	}

	[Fact]
	public void UserWithoutTheBallTacklesAndForceSnatchTakesItBack () {
		Play("click StartButton", "frames 40", "key Space down", "frames 2", "key Space up", "frames 8", "key Space down", "frames 1", "key Space up");
		Assert.Null(Ball.owner);
		Assert.Equal(Player_Script.Player_State.TACKLE, Player("Player2").state);
		GameObject thief = OpponentSteals();
		Play("frames 20");
		Assert.Equal(thief, Ball.owner);
		// The user's player, 2 beside the ball and facing away, does not take it at once.
		GameObject user = Ball.inputPlayer;
		user.transform.position = Ball.transform.position + new Vector3(2, -0.3f, 0);
		user.transform.LookAt(user.transform.position + new Vector3(1, 0, 0));
		Play("snatch", "frames 1");
		Assert.Equal(thief, Ball.owner);
		for(int i = 0; i < 90 && (Ball.owner == null || Ball.owner.tag != "PlayerTeam1"); i++) Play("frames 1");
		Assert.Equal("PlayerTeam1", Ball.owner.tag);
		Assert.Equal(Player_Script.Player_State.TACKLE, Ball.owner.GetComponent<Player_Script>().state);
		Assert.False(ControllerScript.playerForceSnatchEnabled);
	}

	[Fact]
	public void KeeperWithTheBallSendsEveryoneBackThenKicksItOut () {
		KickOff();
		Ball.owner = null;
		Ball.transform.position = new Vector3(0.5f, 0.3f, -48);
		Play("frames 2");
		GoalKeeper_Script keeper = Find<GoalKeeper_Script>("GoalKeeper");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.UP_WITH_BALL, keeper.state);
		Assert.Equal(keeper.gameObject, Ball.owner);
		foreach(string player in new[] {"Player1", "Player2", "Player3", "Player4", "Oponent1", "Oponent4"}){
			Assert.Equal(Player_Script.Player_State.GO_ORIGIN, Player(player).state);
		}

		Play("frames 70");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.RESTING, keeper.state);
		Assert.NotEqual(keeper.gameObject, Ball.owner);
		Assert.True(Z("Ball") > -45);
	}

	[Fact]
	public void GoalIsCountedReplayedWithTheHudHiddenThenTheOtherSideKicksOff () {
		KickOff();
		GameObject scorer = GameObject.Find("Player2"), joyStick = GameObject.Find("Joystick"), camera = Engine.objects.Find(o => o.name == "ReplayCameraTeam1");
		scorer.transform.position = new Vector3(2, 0, 25);
		scorer.transform.LookAt(new Vector3(2, 0, 50));
		Play("frames 10", "key LeftControl down", "frames 2", "key LeftControl up");
		for(int i = 0; i < 60 && InGame.score_local == 0; i++) Play("frames 1");
		Assert.Equal(1, InGame.score_local);
		Assert.Equal(0, InGame.score_visiting);
		Assert.Equal(1, Printed("GOAL 1 - 0"));

		Play("frames 1");
		Assert.Equal(InGameState_Script.InGameState.GOAL, InGame.state);
		Assert.False(joyStick.activeSelf);
		Assert.True(camera.activeSelf);
		Assert.True(Z("Ball") < 40);

		Play("frames 60");
		Assert.Equal(InGameState_Script.InGameState.PLAYING, InGame.state);
		Assert.Equal(1, GameStatsScript.otherTeamPasses);
		Play("frames 30");
		Assert.True(joyStick.activeSelf);
		Assert.False(camera.activeSelf);
	}

	[Fact]
	public void OnlyABallJustBehindTheLineBetweenThePostsIsAGoal () {
		KickOff();
		Ball.owner = null;
		Ball.transform.position = new Vector3(3.5f, 0.3f, -70.5f);
		Play("frames 2");
		Assert.Equal(0, InGame.score_visiting);
		Assert.Equal(InGameState_Script.InGameState.PLAYING, InGame.state);
		Ball.transform.position = new Vector3(3.5f, 0.3f, -51);
		Play("frames 1");
		Assert.Equal(0, InGame.score_visiting);
		Ball.transform.position = new Vector3(3.5f, 0.3f, -49);
		Play("frames 1");
		Ball.transform.position = new Vector3(3.5f, 0.3f, -51);
		Play("frames 1");
		Assert.Equal(1, InGame.score_visiting);
	}

	[Fact]
	public void ClockRunsOnlyInPlayAndStopsAtHalfTimeWithTheSummary () {
		ControllerScript.setGamePlayTimeFactor(1);
		Play("click StartButton", "frames 40");
		Assert.Equal(0, InGameState_Script.gameTime);
		Play("key Space down", "frames 1", "key Space up", "frames 30");
		Assert.InRange(InGameState_Script.gameTime, 0.7f, 0.8f);

		InGameState_Script.gameTime = 44.9f;
		Play("frames 5");
		Assert.Equal(45, InGameState_Script.gameTime);
		Assert.Equal(InGameState_Script.InGameState.RESTING, InGame.state);
		Assert.Equal(Player_Script.Player_State.RESTING, Player("Oponent2").state);
		Assert.NotNull(GameObject.Find("SummaryMenu(Clone)"));
	}
}

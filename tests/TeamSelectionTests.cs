using UnityEngine;
using Xunit;

public class TeamSelectionTests : GameTest {

	static string Logo (int team) { return Find<UISprite>("Team" + team + "Logo").spriteName; }

	[Fact]
	public void FriendlyArrowsSkipTheOtherTeamWrapAndStartLoadsTheMatch () {
		Play("frames 2");
		Assert.Equal("Argentina", Logo(1));
		Assert.Equal("Brazil", Logo(2));
		Assert.Equal(1, Printed("AudioSource BackgroundMusic plays"));

		Play("click DownArrow_1");
		Assert.Equal("England", Logo(1));
		Play("click UpArrow_1");
		Assert.Equal("Argentina", Logo(1));
		Play("click UpArrow_1");
		Assert.Equal("Spain", ControllerScript.team1);
		Play("click UpArrow_2", "click DownArrow_2", "click DownArrow_2");
		Assert.Equal("England", Logo(2));
		Assert.Equal("England", ControllerScript.team2);

		ControllerScript.team2 = "Spain";
		Play("click StartButton");
		Assert.Equal("TeamSelectionScene", Application.loadedLevelName);

		ControllerScript.team2 = "England";
		Play("click StartButton");
		Assert.Equal(1, Printed("Start Match Spain vs England"));
		Assert.Equal("Spain", LevelSelectionManager.instance.selectedOwnCountry);
		Assert.Equal("England", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.Equal(Constants.States.OnPlaying, Constants.currentState);
		Assert.Equal(1, Printed("Chartboost shows an interstitial"));
		Assert.Equal("GamePlayScene", Application.loadedLevelName);
		Assert.Equal(1, ControllerScript.totalNumberOfMatchesPlayed());

		Play("load TeamSelectionScene", "frames 1", "click BackButton");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.Equal(1, Printed("AudioSource BackgroundMusic plays"));
	}

	[Fact]
	public void TournamentDrawsAnOpponentOtherThanTheFirstAndLocksTeam1FromTheSemiFinal () {
		for(int i = 0; i < 30; i++){
			Play("tournament 1");
			Assert.NotEqual("Argentina", ControllerScript.team2);
		}
		Play("frames 1", "click DownArrow_1");
		string pick = ControllerScript.team1;
		Assert.NotEqual("Argentina", pick);
		Play("tournament 2", "frames 1");
		Assert.Equal(pick, Logo(1));
		Assert.Equal(ControllerScript.team2, Logo(2));
		Assert.Null(GameObject.Find("UpArrow_1"));
		Assert.Null(GameObject.Find("DownArrow_1"));
		Assert.NotNull(GameObject.Find("UpArrow_2"));
		Assert.Equal("tournament_semiFinal", GameObject.FindGameObjectWithTag("MatchCaption").GetComponent<UISprite>().spriteName);
		Assert.Equal(1, Printed("Analytics screen START_SEMIFINAL_TOURNAMENT"));
		for(int i = 0; i < 8; i++){
			Play("click DownArrow_2");
			Assert.NotEqual(pick, ControllerScript.team2);
		}
	}
}

using UnityEngine;
using Xunit;

public class SummaryTests : GameTest {

	static SummaryMenuManager EndHalf (float minute) {
		InGameState_Script.gameTime = minute;
		Play("frames 2");
		return Find<SummaryMenuManager>("SummaryMenu(Clone)");
	}

	[Fact]
	public void HalfTimeShowsTheMatchThenContinueStartsTheSecondHalf () {
		KickOff();
		GameStatsScript.otherTeamPasses = 2;
		GameStatsScript.ownTeamAttacks = 3;
		GameStatsScript.otherTeamAttacks = 4;
		InGame.score_visiting = 1;
		SummaryMenuManager summary = EndHalf(44.99f);
		Assert.Equal("HALF TIME", summary.title.text);
		Assert.Equal("Argentina", summary.name_team1.text);
		Assert.Equal("Brazil", summary.flag_team2.spriteName);
		Assert.Equal("1 2 0 1 3 4", string.Join(" ", summary.pass_team1.text, summary.pass_team2.text, summary.goals_team1.text, summary.goals_team2.text, summary.attacks_team1.text, summary.attacks_team2.text));
		Assert.Equal(1, Printed("AdMob shows an interstitial"));
		Assert.False(summary.content.activeSelf);
		Play("frames 60");
		Assert.True(summary.content.activeSelf);
		Assert.Null(GameObject.Find("RemoveAdsDialog(Clone)"));

		Play("click ContinueButton", "frames 1");
		Assert.Null(GameObject.Find("SummaryMenu(Clone)"));
		Assert.Equal(InGameState_Script.InGameState.PLAYING, InGame.state);
		Assert.Equal(Player_Script.Player_State.PASSING, Player("Oponent1").state);
		Assert.Equal(45, InGameState_Script.gameTime);
	}

	[Fact]
	public void FullTimeContinueEndsTheMatchAndTheOfferFollowsTheMatchesPlayed () {
		KickOff();
		SummaryMenuManager summary = EndHalf(89.99f);
		Assert.Equal("SUMMARY", summary.title.text);
		Assert.Equal(1, Printed("AdColony plays a video of zone zone1"));
		Play("frames 60");
		Assert.NotNull(GameObject.Find("RemoveAdsDialog(Clone)"));
		Play("click CloseDialogButton", "click ContinueButton");
		Assert.NotNull(GameObject.Find("MatchEndMenu(Clone)"));
		Assert.Null(GameObject.Find("SummaryMenu(Clone)"));

		// matches played, rated, ads removed, minute: the dialog offered
		foreach(var c in new[] {new {matches = 2, rated = 0, adsGone = false, minute = 90, dialog = "RateUsDialog"}, new {matches = 2, rated = 1, adsGone = false, minute = 90, dialog = ""},
				new {matches = 3, rated = 0, adsGone = true, minute = 90, dialog = ""}, new {matches = 3, rated = 0, adsGone = false, minute = 45, dialog = ""}, new {matches = 0, rated = 0, adsGone = false, minute = 90, dialog = ""}}){
			Play("load GamePlayScene", "frames 1");
			PlayerPrefs.SetInt("MatchesPlayed", c.matches);
			PlayerPrefs.SetInt("UserRatedApp", c.rated);
			PlayerPrefs.SetInt("AdsRemoved", c.adsGone ? 1 : 0);
			InGameState_Script.gameTime = c.minute;
			Play("open SubMenus/SummaryMenu", "frames 61");
			Assert.Equal(c.dialog == "RateUsDialog", GameObject.Find("RateUsDialog(Clone)") != null);
			Assert.Null(GameObject.Find("RemoveAdsDialog(Clone)"));
		}
	}
}

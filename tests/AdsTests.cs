using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdsTests : GameTest {

	// Runs one ChangeState and gives what it showed: full-screen ads, banners.
	int[] Shown (Constants.States state) {
		output.GetStringBuilder().Clear();
		Constants.currentState = state;
		GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		return new[] {Regex.Matches(output.ToString(), "^(Chartboost|AdMob|AdColony|PlayHaven) (?!.*banner)", RegexOptions.Multiline).Count, Printed("shows a banner")};
	}

	[Fact]
	public void EveryStateShowsOnlyItsFirstPriorityNetworkAndOneBanner () {
		foreach(var c in new[] {new {state = Constants.States.OnPlaying, ad = "Chartboost shows an interstitial"}, new {state = Constants.States.OnMainMenu, ad = "Chartboost shows an interstitial"},
				new {state = Constants.States.OnLevelsMenu, ad = "AdMob shows an interstitial"}, new {state = Constants.States.OnGameOver, ad = "AdColony plays a video of zone zone1"},
				new {state = Constants.States.OnPause, ad = "PlayHaven shows interstitial"}, new {state = Constants.States.OnBecomeActive, ad = "PlayHaven shows become_active"}}){
			Assert.Equal(new[] {1, 1}, Shown(c.state));
			Assert.Equal(1, Printed(c.ad));
		}
		// The main menu hides the earlier banner until its own is shown, and keeps that one.
		Constants.bOnMainMenuAdmob = "2";
		Shown(Constants.States.OnMainMenu);
		Assert.Equal(1, Printed("AdMob hides the banner"));
		Assert.True(output.ToString().IndexOf("hides the banner") < output.ToString().IndexOf("shows a banner"));
		Assert.Equal(new[] {1, 0}, Shown(Constants.States.OnMoreScreens));
		Assert.Equal(1, Printed("Chartboost shows more apps"));
	}

	[Fact]
	public void AnEmptyPriorityFallsToTheNextAndOnlyOneToSixAreTried () {
		Constants.fOnPlayingChartbhoost = "";
		Assert.Equal(new[] {1, 1}, Shown(Constants.States.OnPlaying));
		Assert.Equal(1, Printed("AdMob shows an interstitial"));

		Constants.fOnPlayingAdmobFullScreen = "7";
		Constants.fOnPlayingAdColonyVideo = "0";
		Constants.fOnPlayingPlayhaven = "";
		Constants.bOnPlayingAdmob = "4";
		Assert.Equal(new[] {0, 1}, Shown(Constants.States.OnPlaying));
		Constants.bOnPlayingAdmob = "5";
		Assert.Equal(new[] {0, 0}, Shown(Constants.States.OnPlaying));
	}

	[Fact]
	public void ChanceZeroAndAdVersionBelowOneShowNothing () {
		Constants.fOnPauseShowAfterCount = 0;
		Constants.bOnPauseShowAfterCount = 0;
		Assert.Equal(new[] {0, 0}, Shown(Constants.States.OnPause));
		Constants.adVersion = 0.9f;
		foreach(Constants.States state in Enum.GetValues(typeof(Constants.States))){
			Assert.Equal(new[] {0, 0}, Shown(state));
		}
	}

	[Fact]
	public void MoreGamesTriesPriorityOneAndTwoWithAdColonyOnZoneTwo () {
		Constants.moreScreensChartbhoost = "";
		Constants.moreScreensAdColonyVideo = "1";
		Assert.Equal(new[] {1, 0}, Shown(Constants.States.OnMoreScreens));
		Assert.Equal(1, Printed("AdColony plays a video of zone zone2"));
		Constants.moreScreensAdColonyVideo = "3";
		Assert.Equal(new[] {1, 0}, Shown(Constants.States.OnMoreScreens));
		Assert.Equal(1, Printed("PlayHaven shows more_games"));
	}

	[Fact]
	public void APriorityThatIsNotANumberEndsThePass () {
		Constants.fOnPlayingAdmobFullScreen = "x";
		Assert.Throws<FormatException>(() => Shown(Constants.States.OnPlaying));
		Assert.Equal(1, Printed("Chartboost shows an interstitial"));
		Assert.Equal(0, Printed("shows a banner"));
	}
}

using System;
using UnityEngine;
using Xunit;

public class ScreensTests : GameTest {

	static bool Open (string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void PauseFreezesTimeThenResumeRestartAndEndMatchRunItAgain () {
		KickOff();
		Play("open SubMenus/PauseMenu", "frames 1");
		Assert.Equal(0, Time.timeScale);
		Vector3 position = GameObject.Find("Oponent1").transform.position;
		Play("frames 10");
		Assert.Equal(position, GameObject.Find("Oponent1").transform.position);
		Play("click ResumeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Open("PauseMenu(Clone)"));

		Play("open SubMenus/PauseMenu", "frames 1", "click RestartButton", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, ControllerScript.totalNumberOfMatchesPlayed());
		Assert.Equal(InGameState_Script.InGameState.KICK_OFF, InGame.state);
		Assert.Equal(0, GameStatsScript.ownTeamPasses);

		Play("open SubMenus/PauseMenu", "frames 1", "click EndMatchButton");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsSwitchesArrowsLinksLeaderboardAndPurchaseButtons () {
		Play("open Menus/SettingsMenu", "frames 1");
		UISprite music = Find<UISprite>("MusicButton"), sharing = Find<UISprite>("FacebookShareButton");
		AudioSource audio = Find<AudioSource>("BackgroundMusic");
		Assert.Equal("switch_on", music.spriteName);
		Assert.Equal("2", Find<UILabel>("TimeLabel").text);

		Play("click MusicButton");
		Assert.Equal("switch_of", music.spriteName);
		Assert.False(ControllerScript.isSoundOn() || audio.isPlaying);
		Play("click MusicButton");
		Assert.True(ControllerScript.isSoundOn() && audio.isPlaying);
		Play("click FacebookShareButton");
		Assert.Equal("switch_of", sharing.spriteName);
		Assert.False(ControllerScript.isFacebookSharingEnabled());
		Assert.Equal(new[] {1, 1, 1}, new[] {Printed("Analytics screen MUSIC_OFF"), Printed("Analytics screen MUSIC_ON"), Printed("Analytics screen FACEBOOK_SHARING_OFF")});

		Play("click LeftArrow", "click LeftArrow");
		Assert.Equal("1", Find<UILabel>("TimeLabel").text);
		Play("click RightArrow", "click RightArrow", "click RightArrow", "click RightArrow", "click RightArrow");
		Assert.Equal("5", Find<UILabel>("TimeLabel").text);
		Assert.Equal(5, ControllerScript.getGamePlayTimeFactor());

		Play("click RateUsButton", "click LeaderboardButton");
		Assert.Equal(1, Printed("OpenURL " + Constants.ratepopubUrl));
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
		Play("click LeaderboardButton");
		Assert.Equal(2, Printed("Google Play leaderboard leaderboard_score"));
		Assert.Equal(1, Printed("Google Play connected"));

		Play("click RemoveAds", "frames 1", "click ConfirmPurchaseButton", "click CloseDialogButton", "click RestorePurchases");
		Assert.Equal(1, Printed("removeads refused, not paid"));
		Assert.Equal(1, Printed("Billing: no purchase restored"));
		Assert.True(StoreItemsManagerScript.shouldDisplayAds());

		Play("click CloseButton");
		Assert.False(Open("SettingsMenu(Clone)"));
		StoreItemsManagerScript.turnOffAds();
		Play("open Menus/SettingsMenu", "frames 1");
		Assert.False(Open("RemoveAds") || Open("RestorePurchases"));
		Assert.True(Open("LeaderboardButton"));
		Assert.Equal("switch_of", Find<UISprite>("FacebookShareButton").spriteName);
		Assert.Equal("5", Find<UILabel>("TimeLabel").text);
	}

	[Fact]
	public void MoreGamesPictureFollowsTheSettingAndLinksLogThenOpen () {
		foreach(string[] c in new[] {new[] {"0", "", ""}, new[] {"1", "boat144", "boat144"}, new[] {"6", "", ""}}){
			Constants.moreGamesFeatureSprite = c[0];
			Play("open Menus/MoreGamesMenu", "frames 1");
			Assert.Equal(c[1], Find<UISprite>("FeatureGameButton").spriteName);
			Assert.Equal(c[2], Find<UIButton>("FeatureGameButton").normalSprite);
			Play("click GameLink3Button", "click CloseButton");
			Assert.False(Open("MoreGamesMenu(Clone)"));
		}
		Assert.Equal(3, Printed("Analytics screen MORE_GAMES_LINK_3" + Environment.NewLine + "OpenURL " + Constants.moreGamesLink3));
	}

	[Fact]
	public void ShopDialogFreezesTimeIsRefusedUnpaidAndACompletedPurchaseUnlocks () {
		Play("open SubMenus/GoldenShoeDialog", "frames 10");
		Assert.Equal(1, Time.timeScale);
		Play("frames 10");
		Assert.Equal(0, Time.timeScale);
		Play("click ConfirmPurchaseButton");
		Assert.Equal(1, Printed("Billing: purchase of " + Constants.INAPPKEY_GOLDEN_SHOES + " refused, not paid"));
		Assert.Equal(0, PlayerPrefs.GetInt("GoldenShoeUnlocked", 0));
		Assert.True(Open("GoldenShoeDialog(Clone)"));
		Play("click CloseDialogButton");
		Assert.False(Open("GoldenShoeDialog(Clone)"));
		Assert.Equal(1, Time.timeScale);

		Play("open SubMenus/UnlockAllItmesDialog", "click ConfirmPurchaseButton");
		Assert.True(StoreItemsManagerScript.shouldDisplayAds());
		Engine.Run(() => Find<ShopDialogListener>("AlertBox").InappPurchaseSuccessfull(Constants.INAPPKEY_UNLOCK_ALL));
		Assert.False(StoreItemsManagerScript.shouldDisplayAds());
		Assert.Equal(2, PlayerPrefs.GetInt("GoldenShoeUnlocked", 0) + PlayerPrefs.GetInt("PerfectSnatchUnlocked", 0));
		Assert.False(Open("UnlockAllItmesDialog(Clone)"));
	}
}

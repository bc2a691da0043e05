/*
 * Holds the game's ad settings and shared values in static fields. For each state of
 * Constants.States there is one row for full-screen networks and one for banner networks. There
 * are also the more-screens settings, AdColony zones, the banner id, the link and share addresses,
 * and the purchase keys.
 */
using UnityEngine;

/// <summary>
/// The game's settings. An ad setting holds its network's priority as text ("" is off, "1" is
/// tried first); a chance is compared with a draw in [0, 1], so 1 always shows and 0 never does.
/// </summary>
public class Constants {

	/// <summary>
	/// The ads command parses its word by these names, so a renamed value breaks the input that
	/// uses it.
	/// </summary>
	public enum States {OnBecomeActive, OnGameOver, OnLevelsMenu, OnMoreScreens, OnPause, OnPlaying, OnMainMenu};

	/// <summary>
	/// The ads command sets this before it calls AdManager.ChangeState.
	/// </summary>
	public static States currentState = States.OnMainMenu;
	public static float adVersion = 1.0f;
	/// <summary>
	/// Cleared by each full-screen Show and PlayAVideo method of the UI ad managers.
	/// shouldBannerAdDisplay is cleared only by showAdmobBanner.
	/// </summary>
	public static bool shouldAdDisplay;
	public static bool shouldBannerAdDisplay;
	public static int adPriorityNumber;

	/// <summary>
	/// Each state has an f chance and a b chance, matching its f and b settings below. All of them
	/// are 1.0, so every draw shows.
	/// </summary>
	public static float fOnBecomeActiveShowAfterCount = 1.0f, bOnBecomeActiveShowAfterCount = 1.0f;
	public static float fOnGameoverShowAfterCount = 1.0f, bOnGameoverShowAfterCount = 1.0f;
	public static float fOnLevelsMenuShowAfterCount = 1.0f, bOnLevelsMenuShowAfterCount = 1.0f;
	public static float fOnPauseShowAfterCount = 1.0f, bOnPauseShowAfterCount = 1.0f;
	public static float fOnPlayingShowAfterCount = 1.0f, bOnPlayingShowAfterCount = 1.0f;
	public static float moreScreenShowAfterCount = 1.0f;

	/// <summary>
	/// One row per state. The priorities "1" to "4" order the four networks that are on;
	/// CustomPopup and Revmob are "" and so are off. For example, OnGameover tries AdColony first,
	/// then Chartboost, then Admob, then Playhaven.
	/// </summary>
	public static string fOnBecomeActiveChartbhoost = "2", fOnBecomeActiveCustomPopup = "", fOnBecomeActiveAdmobFullScreen = "3", fOnBecomeActiveRevmobFullScreen = "", fOnBecomeActiveAdColonyVideo = "4", fOnBecomeActivePlayhaven = "1";
	public static string fOnGameoverChartbhoost = "2", fOnGameoverCustomPopup = "", fOnGameoverAdmobFullScreen = "3", fOnGameoverRevmobFullScreen = "", fOnGameoverAdColonyVideo = "1", fOnGameoverPlayhaven = "4";
	public static string fOnLevelsMenuChartbhoost = "2", fOnLevelsMenuCustomPopup = "", fOnLevelsMenuAdmobFullScreen = "1", fOnLevelsMenuRevmobFullScreen = "", fOnLevelsMenuAdColonyVideo = "3", fOnLevelsMenuPlayhaven = "4";
	public static string fOnPauseChartbhoost = "2", fOnPauseCustomPopup = "", fOnPauseAdmobFullScreen = "3", fOnPauseRevmobFullScreen = "", fOnPauseAdColonyVideo = "4", fOnPausePlayhaven = "1";
	public static string fOnPlayingChartbhoost = "1", fOnPlayingCustomPopup = "", fOnPlayingAdmobFullScreen = "2", fOnPlayingRevmobFullScreen = "", fOnPlayingAdColonyVideo = "3", fOnPlayingPlayhaven = "4";
	public static string fOnMainMenuChartbhoost = "1", fOnMainMenuCustomPopup = "", fOnMainMenuAdmobFullScreen = "2", fOnMainMenuRevmobFullScreen = "", fOnMainMenuAdColonyVideo = "3", fOnMainMenuPlayhaven = "4";
	/// <summary>
	/// In every state only Admob's banner is on, at priority "1"; Revmob's is "".
	/// </summary>
	public static string bOnBecomeActiveAdmob = "1", bOnBecomeActiveRevmob = "";
	public static string bOnGameoverAdmob = "1", bOnGameoverRevmob = "";
	public static string bOnLevelsMenuAdmob = "1", bOnLevelsMenuRevmob = "";
	public static string bOnPauseAdmob = "1", bOnPauseRevmob = "";
	public static string bOnPlayingAdmob = "1", bOnPlayingRevmob = "";
	public static string bOnMainMenuAdmob = "1", bOnMainMenuRevmob = "";
	/// <summary>
	/// For the more screens, Chartboost is tried first and Playhaven second; the AdColony video is
	/// off.
	/// </summary>
	public static string moreScreensChartbhoost = "1", moreScreensPlayhaven = "2", moreScreensAdColonyVideo = "";

	/// <summary>
	/// AdColony zone names, handed as text in the form that AdColonyUIManager.PlayAVideo takes.
	/// </summary>
	public static string adColonyZone1 = "zone1";
	public static string adColonyZone2 = "zone2";
	public static string admobBannerId = "banner1";

	// Placeholder addresses: the game's own are not part of this code.
	public static string moreGamesFeatureLink = "https://example.com/games/feature";
	/// <summary>
	/// Five game links numbered 1 to 5, then one address for each share target and one for rating.
	/// </summary>
	public static string moreGamesLink1 = "https://example.com/games/1";
	public static string moreGamesLink2 = "https://example.com/games/2";
	public static string moreGamesLink3 = "https://example.com/games/3";
	public static string moreGamesLink4 = "https://example.com/games/4";
	public static string moreGamesLink5 = "https://example.com/games/5";
	public static string shareFacebook = "https://example.com/facebook";
	public static string shareTwitter = "https://example.com/twitter";
	public static string shareGooglePlus = "https://example.com/googleplus";
	public static string shareWebsite = "https://example.com/";
	public static string ratepopubUrl = "https://example.com/rate";
	public static string moreGamesFeatureSprite = "1";

	/// <summary>
	/// Purchase keys for the perfect snatch, golden shoes and unlock-all items. Because they are
	/// const, they can serve as switch cases and attribute arguments, which the static fields above
	/// cannot.
	/// </summary>
	public const string INAPPKEY_PERFECT_SNATCH = "com.welvitro.real.football.worldcup.perfectsnatch";
	public const string INAPPKEY_GOLDEN_SHOES = "com.welvitro.real.football.worldcup.goldenshoes";
	public const string INAPPKEY_UNLOCK_ALL = "com.welvitro.real.football.worldcup.unlockall";
}

using UnityEngine;

/// <summary>
/// On the "UI" object: shows Chartboost's ads for AdManager. Once one is shown, the rest of that
/// ChangeState pass shows nothing.
/// </summary>
public class ChartbhoostUIManager : MonoBehaviour {

	public void ShowChartBhoostInterstitial(){
		Chartboost.showInterstitial();
		Constants.shouldAdDisplay = false;
	}

	public void ShowChartBhoostMoreGames(){
		Chartboost.showMoreApps();
		Constants.shouldAdDisplay = false;
	}
}

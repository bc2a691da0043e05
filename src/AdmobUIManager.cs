using UnityEngine;

/// <summary>
/// On the "UI" object: shows AdMob's ads for AdManager. Once one is shown, the rest of that
/// ChangeState pass shows nothing of its kind.
/// </summary>
public class AdmobUIManager : MonoBehaviour {

	public void ShowInterstitalAdmob(){
		AdMob.showInterstitial();
		Constants.shouldAdDisplay = false;
	}

	public void showAdmobBanner(){
		AdMob.showBanner();
		Constants.shouldBannerAdDisplay = false;
	}

	public void HideAdmobBanner(){
		AdMob.hideBanner();
	}
}

using UnityEngine;

/// <summary>
/// The shop's dialogs, one prefab each: a root named after the dialog, whose child holds
/// ShopDialogListener with its text and the confirm and close buttons.
/// </summary>
public class ShopDialog {

	[Prefab("SubMenus/RemoveAdsDialog"), Prefab("SubMenus/PerfectSnatchDialog"), Prefab("SubMenus/GoldenShoeDialog"), Prefab("SubMenus/UnlockAllItmesDialog")]
	public static GameObject Build () {
		GameObject dialog = new GameObject("ShopDialog");
		ShopDialogListener listener = Prefabs.Add<ShopDialogListener>(dialog, "AlertBox");
		listener.alertBoxBody = Prefabs.Add<UILabel>(listener.gameObject, "AlertBoxBody").gameObject;
		Prefabs.Button(listener.gameObject, "ConfirmPurchaseButton", listener.gameObject, "confirmPurchaseButtonClicked");
		Prefabs.Button(listener.gameObject, "CloseDialogButton", listener.gameObject, "closeDialogButtonClicked");
		return dialog;
	}
}

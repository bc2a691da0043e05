// Stand-in for the store billing plug-ins (Google Play billing and iOS StoreKit), not a store: a
// purchase is always refused as unpaid and a restore finds nothing, so the success events are
// never raised here.
using System;
using UnityEngine;

public class GameBillingManager {
	public static event Action<string> itemPurchaseSuccessfullEvent;

	public static void purchase (string key) { Debug.Log("Billing: purchase of " + key + " refused, not paid"); }

	// Nothing was ever paid here, so there is nothing to restore.
	public static void restorePurchases () { Debug.Log("Billing: no purchase restored, nothing was paid"); }
}

public class IOS_StoreKitManagerScript {
	public static event Action<string> itemPurchaseSuccessfullEvent;
}

/*
 * Backs a purchase dialog. It pauses game time shortly after appearing and starts the in-app
 * purchase matching its parent's name. On a success callback it grants the bought items and
 * closes. Being destroyed by any path restores time and detaches the callback.
 */
using UnityEngine;

public class ShopDialogListener : MonoBehaviour {

	
	public GameObject alertBoxBody;
		
	void Awake()
	{
		// Invoke delays the pause by 0.6 seconds, so game time keeps running until then.
		Invoke("pauseGame",0.6f);		
	}
	
	void Start () 
	{
		
	}
	
	void pauseGame()
	{
		Debug.Log("Pause Game");
		Time.timeScale = 0;
	}
	
	public void closeDialogButtonClicked()
	{
		Destroy(gameObject.transform.parent.gameObject);
	}
	
	public void confirmPurchaseButtonClicked()
	{
		// The parent's name, including the (Clone) suffix Unity adds to instantiated prefabs,
		// picks the product; any other name starts no purchase.
		if(gameObject.transform.parent.gameObject.name == "PerfectSnatchDialog(Clone)")
		{
			// The handler is attached before purchase is called, so a success event raised by the
			// billing manager reaches this dialog.
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(Constants.INAPPKEY_PERFECT_SNATCH);
		}
		else if(gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)")
		{
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase("com.welvitro.real.football.worldcup.removeads");
		}
		else if(gameObject.transform.parent.gameObject.name == "GoldenShoeDialog(Clone)")
		{
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(Constants.INAPPKEY_GOLDEN_SHOES);
		}
		else if(gameObject.transform.parent.gameObject.name == "UnlockAllItmesDialog(Clone)")
		{
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(Constants.INAPPKEY_UNLOCK_ALL);
		}
	}
	
	
	
	public void InappPurchaseSuccessfull(string itemKey)
	{
		Debug.Log("InAppSuccessfull KEY " + itemKey);
		// Unlock-all grants all three items; an unknown key grants nothing but still closes the
		// dialog.
		if(itemKey.Equals(Constants.INAPPKEY_GOLDEN_SHOES))
		{
			StoreItemsManagerScript.unlockGoldenShoe();
		}
		else if(itemKey.Equals("com.welvitro.real.football.worldcup.removeads"))
		{
			StoreItemsManagerScript.turnOffAds();
		}
		else if(itemKey.Equals(Constants.INAPPKEY_PERFECT_SNATCH))
		{
			StoreItemsManagerScript.unlockPerfectSnatch();
		}
		else if(itemKey.Equals(Constants.INAPPKEY_UNLOCK_ALL))
		{
			StoreItemsManagerScript.unlockPerfectSnatch();
			StoreItemsManagerScript.turnOffAds();
			StoreItemsManagerScript.unlockGoldenShoe();
		}
		Destroy(gameObject.transform.root.gameObject);
	}

	
	void OnDestroy()
	{
		Time.timeScale = 1;
		IOS_StoreKitManagerScript.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
		GameBillingManager.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
	}
	
}

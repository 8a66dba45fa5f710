/*
 * Subscribes a one-time handler that logs the billing connection result, calls
 * GameBillingManagerExample.init, and hides this object when DataSaveManager.AdsOff is already
 * set; RemoveAds requests the "remove_ads" purchase.
 */
using UnityEngine;

public class InAppController : MonoBehaviour {

	void Start () {
        UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
        GameBillingManagerExample.init();
        if(DataSaveManager.AdsOff)
        {
            this.gameObject.SetActive(false);
        }
	}

    public void RemoveAds()
    {
        GameBillingManagerExample.purchase("remove_ads");
    }

    void OnBillingConnectFinishedAction (UM_BillingConnectionResult result)
	{
		// Unsubscribing on the first call means only one connection result is ever logged.
		UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;
		
		if(result.isSuccess) {
            
            Debug.Log("Connected");
		} else {
			
            Debug.Log("Failed to connect");
		}
	}
	
    void OnConnectFinished(UM_BillingConnectionResult result) {
		if(result.isSuccess) {
			
			UM_ExampleStatusBar.text = "Billing init Success";
		} else {
			
			UM_ExampleStatusBar.text = "Billing init Failed";
		}
	}
}

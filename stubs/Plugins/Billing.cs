// Stand-in for the in-app billing plug-in: the store connects, and every purchase answers unpaid and
// grants nothing. Nothing in the project can make a purchase succeed.
using System;
using UnityEngine;

public class UM_BillingConnectionResult {
	public bool isSuccess;
}

public static class UM_InAppPurchaseManager {
	public static Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
}

public static class UM_ExampleStatusBar {
	public static string text;
}

public static class GameBillingManagerExample {

	public static void init () {
		if (UM_InAppPurchaseManager.OnBillingConnectFinishedAction != null) {
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction (new UM_BillingConnectionResult { isSuccess = true });
		}
	}

	public static void purchase (string productId) {
		Debug.Log ("Purchase of " + productId + ": not paid");
	}
}

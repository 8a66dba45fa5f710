// Stand-in for the Google Analytics client: a hit is written to the log, nothing is sent.
using UnityEngine;

public class GoogleAnalytics {

	public static readonly GoogleAnalytics Client = new GoogleAnalytics ();

	public void SendEventHit (string eventCategory, string eventAction, string eventLabel, long eventValue, bool nonInteraction) {
		Debug.Log ("Analytics event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + eventValue);
	}
}

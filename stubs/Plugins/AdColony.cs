// Stand-in for the AdColony rewarded-video ad network: no ad is fetched or shown. A configured zone is
// available, and its video plays to its end at once, reporting a finished video and a verified reward.
using System;
using System.Collections.Generic;

public static class AdColony {

	public static Action<bool> OnVideoFinished;
	public static Action<bool, string, int> OnV4VCResult;

	public static readonly List<string> zones = new List<string> ();

	public static void Configure (string appVersion, string appId, string[] zoneIds) {
		zones.AddRange (zoneIds);
	}

	public static bool IsV4VCAvailable (string zoneId) {
		return zones.Contains (zoneId);
	}

	public static void ShowV4VC (bool postPopup, string zoneId) {
		OnVideoFinished (true);
		OnV4VCResult (true, zoneId, 1);
	}

	public static void OfferV4VC (bool postPopup, string zoneId) {
		ShowV4VC (postPopup, zoneId);
	}
}

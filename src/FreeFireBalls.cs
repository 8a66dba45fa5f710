using UnityEngine;

public class FreeFireBalls : MonoBehaviour {
	public static int TimesCameHome;
	public int MaxTimes;

	void Start() {
		// TimesCameHome is static, so the count carries across scene loads. It rises once per
		// Start and stops at MaxTimes. With MaxTimes 3, the offer shows on the third visit and on
		// every visit after that until the count is reset.
		if (TimesCameHome < MaxTimes)
		{
			TimesCameHome ++;
		}
		if (TimesCameHome == MaxTimes) {
			
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive (true);
			}
			AdColony.Configure (
				"version:1.0,store:google",  
				"FIREBALLS_APP_ID_PLACEHOLDER",
				new string[]{"FIREBALLS_ZONE_ID_PLACEHOLDER"}
				);
		}
	}
	
	public void StartMyVideoAd ()
	{
		PlayV4VCAd ("FIREBALLS_ZONE_ID_PLACEHOLDER", false, false);
	}
	
	
	public void PlayV4VCAd (string zoneID, bool prePopup, bool postPopup)
	{
		if ( AdColony.IsV4VCAvailable (zoneID)) { 
			Debug.Log ( "Play AdColony V4VC Ad" );
			// The slots hold one handler each, so the offer whose video plays takes them first.
			AdColony.OnVideoFinished = OnVideoFinished;
			AdColony.OnV4VCResult = OnV4VCResult;
			if ( prePopup ) {
				AdColony.OfferV4VC (postPopup, zoneID);
			} else {
				AdColony.ShowV4VC (postPopup, zoneID);
			}
		} else {
			Debug.Log ( "V4VC Ad Not Available" );
			AdColony.Configure (
				"version:1.0,store:google",  
				"FIREBALLS_APP_ID_PLACEHOLDER",
				new string[]{"FIREBALLS_ZONE_ID_PLACEHOLDER"}
				);
		}
	}
	
	//Callback for when the ad has finished or been backed out of.
	private void OnVideoFinished (bool ad_was_shown)
	{
		Debug.Log ("On Video Finished" );
	}
	
	//The name variable is a string and amount variable an integer containing the reward name as determined by the client and
	//the amount of virtual currency rewarded. Success is a boolean which designates whether or not the reward is verified by
	//the server that it is connected to.
	private  void OnV4VCResult (bool success, string name, int amount)
	{	
		if (success) {
			Debug.Log ("V4VC SUCCESS: name = " + name + ", amount = " + amount );
			GoogleAnalytics.Client.SendEventHit("Shoot Goal - Money($_$)","FireBalls","Nose :/",1,false);
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive(false);
			}
			
			// The count is reset on both success and failure, so the offer comes back only after
			// MaxTimes more visits.
			TimesCameHome = 0;
			
			DataSaveManager.superShots += 3;
			DataSaveManager.SaveData();
			
		} else {
			
			Debug.LogWarning ( "V4VC FAILED!" );
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive(false);
			}
			
			TimesCameHome = 0;
		}
	}
}

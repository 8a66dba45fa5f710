using UnityEngine;
using System.Collections;

public class FreeLife : MonoBehaviour {


	IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.5f);
		

		
		// Lives are checked only once, after the delay. If lives reach zero later in the same
		// scene, the offer does not appear.
		if (DataSaveManager.lives == 0) 
		{
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive (true);
			}
			AdColony.Configure (
				"version:1.0,store:google",  
				"LIVES_APP_ID_PLACEHOLDER",
				new string[]{"LIVES_ZONE_ID_PLACEHOLDER",
				"LIVES_V4VC_ZONE_ID_PLACEHOLDER"}
				);
		}

	}
	
	public void StartMyVideoAd ()
	{
		PlayV4VCAd ("LIVES_ZONE_ID_PLACEHOLDER", false, false);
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
				"LIVES_APP_ID_PLACEHOLDER",
				new string[]{"LIVES_ZONE_ID_PLACEHOLDER",
				"LIVES_V4VC_ZONE_ID_PLACEHOLDER"}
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
			
			GoogleAnalytics.Client.SendEventHit("Shoot Goal - Money($_$)","Lives","Nose :/",1,false);
			// The life is saved right away, so it is stored before the offer hides.
			DataSaveManager.lives ++;
			DataSaveManager.SaveData();
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive(false);
			}
		} else {
			
			Debug.LogWarning ( "V4VC FAILED!" );
			
			// The offer also hides on failure. It shows again only when this object starts again
			// with zero lives.
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive(false);
			}
		}
		
	}
	
}

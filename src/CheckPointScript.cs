using UnityEngine;

public class CheckPointScript : MonoBehaviour {

	public GameObject ResetLives;

	// Shows the panel that offers lives back at this checkpoint.
	public void SendReseetData () {
		ResetLives.SetActive (true);
	}
}

using UnityEngine;

public class ScrollMapPosition : MonoBehaviour {

	// Puts the map back where it was left; with nothing saved it stays where it was placed.
	void Start () {
		if (PlayerPrefs.HasKey ("MapPosX")) {
			transform.localPosition = new Vector3 (PlayerPrefs.GetFloat ("MapPosX"), PlayerPrefs.GetFloat ("MapPosY"), transform.localPosition.z);
		}
	}

	public void SaveLastPos () {
		PlayerPrefs.SetFloat ("MapPosX", transform.localPosition.x);
		PlayerPrefs.SetFloat ("MapPosY", transform.localPosition.y);
		PlayerPrefs.Save ();
	}
}

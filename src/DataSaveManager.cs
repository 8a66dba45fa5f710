/*
 * Keeps the player's lives, coins, super shots, ad setting and three upgrade levels in static
 * fields that every script reads and writes. Awake loads them from PlayerPrefs, and SaveData
 * writes them back under the same keys, so a change survives only once SaveData has run.
 */
using UnityEngine;

public class DataSaveManager : MonoBehaviour {

	public static int lives;
	public static int coins;
	public static int superShots;
	public static bool AdsOff;
	public static int[] UpgradeLevel = new int[3];

	// Reads the saved data back; a new player has 5 lives and nothing else.
	void Awake () {
		lives = PlayerPrefs.GetInt ("lives", 5);
		coins = PlayerPrefs.GetInt ("coins");
		superShots = PlayerPrefs.GetInt ("superShots");
		AdsOff = PlayerPrefs.GetInt ("AdsOff") == 1;
		// The loop runs over the array's current length, so an array replaced with one of another
		// size reads that many keys, from UpgradeLevel0 up.
		for (int i = 0; i < UpgradeLevel.Length; i++) {
			UpgradeLevel [i] = PlayerPrefs.GetInt ("UpgradeLevel" + i);
		}
	}

	public static void SaveData () {
		PlayerPrefs.SetInt ("lives", lives);
		PlayerPrefs.SetInt ("coins", coins);
		PlayerPrefs.SetInt ("superShots", superShots);
		PlayerPrefs.SetInt ("AdsOff", AdsOff ? 1 : 0);
		for (int i = 0; i < UpgradeLevel.Length; i++) {
			PlayerPrefs.SetInt ("UpgradeLevel" + i, UpgradeLevel [i]);
		}
		PlayerPrefs.Save ();
	}
}

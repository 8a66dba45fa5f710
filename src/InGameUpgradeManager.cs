/*
 * Applies saved upgrade levels once at startup, using each of three levels as an index into
 * Upgrades to scale the Shoot component on Reciver.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InGameUpgradeManager : MonoBehaviour
{
	public GameObject Reciver;
	public float[] Upgrades;
	
	// Use this for initialization

	IEnumerator Start ()
	{
		// Runs after the first frame's Start calls have finished.
		yield return new WaitForEndOfFrame();

		Reciver.GetComponent<Shoot>()._speedMax *= Upgrades[DataSaveManager.UpgradeLevel[0]];
		Reciver.GetComponent<Shoot>()._speedMin *= Upgrades[DataSaveManager.UpgradeLevel[0]];

		// Assigned rather than multiplied, so this replaces any earlier value.
		Reciver.GetComponent<Shoot>().factorLeftRightMultiply = Upgrades[DataSaveManager.UpgradeLevel[1]];

		Reciver.GetComponent<Shoot>()._distanceMinX *= Upgrades[DataSaveManager.UpgradeLevel[2]];
		Reciver.GetComponent<Shoot>()._distanceMaxX *= Upgrades[DataSaveManager.UpgradeLevel[2]];


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

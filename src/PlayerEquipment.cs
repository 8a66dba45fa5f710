/*
 * Keeps the player's equipped gear and skin. Awake rebuilds them from PlayerPrefs through
 * GearManager, the getters report them as IDs, and the Equip methods replace entries and write the
 * keys back. The list is positional: slot 0 is the uniform, slot 1 the boots, and slot 2 is read
 * by GetCurrentBall.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerEquipment : MonoBehaviour
{
	private List<Gear> playerGear;
	private int currentSkin;
	private bool _isChandal;
	private int maxStat = 100;

	[SerializeField]
	private GearManager gearManager;
	private void Awake ()
	{
		GetEquippedGear (out playerGear);
	}

	private void GetEquippedGear (out List<Gear> playerGear)
	{
		playerGear = new List<Gear> ();

		// Any missing key falls back to index 0.
		int defaultElement = 0;
		int currentSkin = defaultElement;
		int currentUniform = defaultElement;
		int currentBoots = defaultElement;
		int currentBall = defaultElement;
		_isChandal = false;

		
		if (PlayerPrefs.HasKey ("CurrentSkin"))
		{
			currentSkin = PlayerPrefs.GetInt ("CurrentSkin");
		}

		if (PlayerPrefs.HasKey ("CurrentUniform"))
		{
			currentUniform = PlayerPrefs.GetInt ("CurrentUniform");
		}
		if (PlayerPrefs.HasKey ("CurrentBoots"))
		{
			currentBoots = PlayerPrefs.GetInt ("CurrentBoots");
		}
		if (PlayerPrefs.HasKey ("CurrentChandal"))
		{
			int ch = PlayerPrefs.GetInt ("CurrentChandal");
			// Any nonzero stored value means the tracksuit.
			if (ch != 0) {
				_isChandal = true;
			}
		}


		Gear gear;

		gearManager.GetUniform (currentUniform, out gear);

		playerGear.Add (gear);

		gearManager.GetBoots (currentBoots, out gear);
		playerGear.Add (gear);

		// Slot 2 is filled with the same boots Gear, so GetCurrentBall returns the boots ID.
		playerGear.Add (gear);

		this.currentSkin = currentSkin;

	}

	public int GetCurrentUniform ()
	{
		// Returns the Gear ID, which PlayerCustomization then uses as an array index.
		return playerGear [0].GetID();
	}

	public int GetCurrentBoots ()
	{
		return playerGear [1].GetID();
	}


	public bool GetCurrentChandal ()
	{
		return _isChandal;
	}

	public int GetCurrentBall ()
	{
		return playerGear [2].GetID();
	}

	public int GetCurrentSkin ()
	{
		return currentSkin;
	}

	public int GetCurrentPower ()
	{
	
		return 0;
	}

	public int GetCurrentEffect ()
	{


		return 0;
	}

	public int GetCurrentAccuracy ()
	{


		return 0;
	}



	public void EquipNewGear (Gear uniform, Gear boots)
	{
		if (uniform != null)
		{
            // Removing and then inserting at the same index keeps the slot order that the getters
            // rely on.
            playerGear.RemoveAt(0);
            playerGear.Insert(0, uniform);
				
			PlayerPrefs.SetInt ("CurrentUniform", uniform.GetID ());
		}

		if (boots != null)
		{
            playerGear.RemoveAt(1);
            playerGear.Insert(1, boots);
				
			PlayerPrefs.SetInt ("CurrentBoots", boots.GetID ());
		}


		// The tracksuit flag is saved on every call, even when both arguments are null.
		if (PlayerCustomization.chandalactivo) {
			PlayerPrefs.SetInt ("CurrentChandal", 1);
		} else {
			PlayerPrefs.SetInt ("CurrentChandal", 0);
		}



		PlayerPrefs.Save ();
	}

	public void EquipNewSkin (int skin)
	{
		// An unchanged skin skips both the write and the save.
		if (skin != currentSkin) {

			currentSkin = skin;

			PlayerPrefs.SetInt ("CurrentSkin", currentSkin);

			PlayerPrefs.Save ();
		}
	}

}

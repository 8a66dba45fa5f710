/*
 * Holds the Inspector lists of uniforms and boots, marks entries owned at Awake from PlayerPrefs
 * unlock keys, and hands entries out by array index.
 */
using UnityEngine;

public class GearManager : MonoBehaviour {

	public Gear[] uniforms;
	public Gear[] boots;

	public GameObject candado;

	public static bool comprado = false;

	public void Awake ()
	{
		LoadUnlockedGear ();


	}

	private void LoadUnlockedGear ()
	{
		// Both loops start at 1, so entry 0 of each list is never marked owned here.
		for (int i = 1; i < uniforms.Length; i++) {
			if (PlayerPrefs.HasKey ("UnlockedUniform" + uniforms [i].GetID ())) {
				uniforms [i].SetOwned ();
			}
		}

		for (int i = 1; i < boots.Length; i++) {
			if (PlayerPrefs.HasKey ("UnlockedBoots" + boots [i].GetID ())) {
				boots [i].SetOwned ();
			}
		}
	}



	/// <summary>
	/// An index outside the array yields null.
	/// </summary>
	public void GetUniform(int id, out Gear uniform)
	{
		uniform = null;

		if (id < uniforms.Length && id >= 0) {
			uniform = uniforms [id];
		}
	}

	public void GetBoots(int id, out Gear boots)
	{
		boots = null;

		if (id < this.boots.Length && id >= 0) {
			boots = this.boots [id];
		}
	}

}

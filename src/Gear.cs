/*
 * Serializable Inspector record of one buyable uniform or boots item; it exposes its ID, price and
 * owned flag and loads its texture from Resources by type and ID.
 */
using System;
using UnityEngine;

[Serializable]
public class Gear{
	public enum TYPE{UNIFORM, BOOTS};
	[SerializeField] private int id;
	[SerializeField] private int price;
	[SerializeField] private bool owned;
	[SerializeField] private TYPE gearType;
	
	internal void SetOwned()
	{
		owned = true;
	}

	public int GetID()
	{
		return id;
	}

	/// <summary>
	/// A uniform with ID 2 loads "Uniforms/uniform2"; the texture stays null when the type matches
	/// no case or nothing loads.
	/// </summary>
	public void GetGearTexture(out Texture	 texture)
	{
		texture = null;
		switch (gearType) {
		case TYPE.UNIFORM:
			texture = Resources.Load ("Uniforms/uniform" + id, typeof(Texture)) as Texture;
			break;
		case TYPE.BOOTS:
			texture = Resources.Load ("Boots/boot" + id, typeof(Texture)) as Texture;
			break;
		default:
			break;
		}
	}

	internal int GetPrice()
	{
		return price;
	}

	internal bool IsOwned()
	{
		return owned;
	}


}

/*
 * Tests for the upgrade shop, the in-match upgrade manager and the gear customization screen. Each
 * helper fills the fields a scene would set, directly or through Set by reflection. It activates
 * inactive objects only after their fields are filled, then runs one frame so start-up code draws
 * the screen. Assertions read coins, levels and equipment back from DataSaveManager and
 * PlayerPrefs. They also check textures, texts, bars and button states against prices traced from
 * the fixture tables.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest {

	// Level n costs 10 (n + 1) for levels 0 to 19 and modifies by 1 + n / 10 for levels 0 to 20.
	static Upgrades Shop (int coins, params int[] levels) {
		DataSaveManager.coins = coins;
		// The passed array becomes the saved levels as is, one entry per shop row, so callers give
		// three levels.
		DataSaveManager.UpgradeLevel = levels;
		LevelData data = Make<LevelData> ("LevelData");
		// One slot per row, which the shop fills with the modifier for that row's level.
		data.Upgrades = new float[3];
		Upgrades shop = Make<Upgrades> ("Upgrades");
		shop.Costs = Enumerable.Range (0, 20).Select (n => 10 * (n + 1)).ToArray ();
		shop.Modifiers = Enumerable.Range (0, 21).Select (n => 1 + n / 10f).ToArray ();
		shop.Bars = Enumerable.Range (0, 3).Select (i => Make<Image> ("Bar" + i)).ToList ();
		// Each button shares its object with a GAui, whose scaleLoop flag is read back by Offered.
		shop.Butts = Enumerable.Range (0, 3).Select (i => Make<GAui> ("Button" + i).gameObject.AddComponent<Button> ()).ToList ();
		shop.CostText = Enumerable.Range (0, 3).Select (i => Make<Text> ("Cost" + i)).ToList ();
		shop.Reciver = data.gameObject;
		Frames (1);
		return shop;
	}

	static bool[] Offered (Upgrades shop) {
		// Gives two flags per row, interactable then scaleLoop, so three rows yield six booleans.
		return shop.Butts.SelectMany (b => new[] { b.interactable, b.GetComponent<GAui> ().scaleLoop }).ToArray ();
	}

	[Fact]
	public void UpgradeRowsShowLevelPriceAndWhatCanBeBought () {
		// With 50 coins and levels 2, 5, 20, the bars fill 2/20, 5/20 and full. The prices are
		// Costs[2] = 30 and Costs[5] = 60, and level 20 is past the 20 costs so it shows Max. Only
		// row 0, at 30 coins, is clickable and pulsing.
		Upgrades shop = Shop (50, 2, 5, 20);
		Assert.Equal (new[] { 2f / 20, 5f / 20, 1f }, shop.Bars.Select (b => b.fillAmount));
		Assert.Equal (new[] { "30", "60", "Max" }, shop.CostText.Select (t => t.text));
		Assert.Equal (new[] { true, true, false, false, false, false }, Offered (shop));
		Assert.Equal (new[] { shop.Modifiers [2], shop.Modifiers [5], 0f }, shop.Reciver.GetComponent<LevelData> ().Upgrades);
	}

	[Fact]
	public void BuyingAnUpgradeSpendsTheShownPriceAndRedrawsEveryRow () {
		// Row 0 pays Costs[2] = 30, so 50 drops to 20 and the level rises to 3, both saved to
		// PlayerPrefs. The new prices are 40, 30 and Costs[19] = 200, none affordable with 20
		// coins, so every row is disabled.
		Upgrades shop = Shop (50, 2, 2, 19);
		shop.UpgradeClick (0);
		Assert.Equal (new[] { 3, 2, 19 }, DataSaveManager.UpgradeLevel);
		Assert.Equal (20, DataSaveManager.coins);
		Assert.Equal (20, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (3, PlayerPrefs.GetInt ("UpgradeLevel0"));
		Assert.Equal (new[] { "40", "30", "200" }, shop.CostText.Select (t => t.text));
		Assert.Equal (new[] { false, false, false, false, false, false }, Offered (shop));
		Assert.Equal (shop.Modifiers [3], shop.Reciver.GetComponent<LevelData> ().Upgrades [0]);

		// Row 1 costs 30 and only 20 coins remain, so the click changes nothing.
		shop.UpgradeClick (1);
		Assert.Equal (new[] { 3, 2, 19 }, DataSaveManager.UpgradeLevel);
		Assert.Equal (20, DataSaveManager.coins);

		DataSaveManager.coins = 500;
		// 500 minus 200 leaves 300, and level 20 turns row 2 into a full, disabled Max row.
		shop.UpgradeClick (2);
		Assert.Equal (300, DataSaveManager.coins);
		Assert.Equal ("Max", shop.CostText [2].text);
		Assert.Equal (1f, shop.Bars [2].fillAmount);
		Assert.False (shop.Butts [2].interactable);
	}

	[Fact]
	public void MatchUpgradesScaleTheShotAfterTheFirstFrame () {
		// Levels 1, 2, 3 select Upgrades[1] = 1.5, [2] = 2 and [3] = 3. The speeds become 10 × 1.5
		// = 15 and 5 × 1.5 = 7.5, the side factor 2, and the distances 2 × 3 = 6 and 4 × 3 = 12.
		DataSaveManager.UpgradeLevel = new[] { 1, 2, 3 };
		Shoot shoot = Make<Shoot> ("Player");
		shoot._speedMax = 10;
		shoot._speedMin = 5;
		shoot._distanceMinX = 2;
		shoot._distanceMaxX = 4;
		InGameUpgradeManager manager = Make<InGameUpgradeManager> ("Upgrades");
		manager.Reciver = shoot.gameObject;
		manager.Upgrades = new[] { 1f, 1.5f, 2f, 3f };
		Frames (1);
		Assert.Equal (new[] { 15f, 7.5f, 2f, 6f, 12f }, new[] { shoot._speedMax, shoot._speedMin, shoot.factorLeftRightMultiply, shoot._distanceMinX, shoot._distanceMaxX });
	}

	static Gear Item (Gear.TYPE type, int id, int price) {
		Gear gear = new Gear ();
		// A misspelled field name makes GetField return null, so Set fails with a
		// NullReferenceException rather than skipping silently.
		Set (gear, "gearType", type);
		Set (gear, "id", id);
		Set (gear, "price", price);
		return gear;
	}

	// Uniform n costs 10 n, boots n cost 50 n.
	static GearManager Manager () {
		// The manager stays inactive until both arrays are filled, so its start-up reads the full
		// gear lists.
		GearManager manager = Make<GearManager> ("GearManager", null, false);
		manager.uniforms = Enumerable.Range (0, 6).Select (n => Item (Gear.TYPE.UNIFORM, n, 10 * n)).ToArray ();
		manager.boots = Enumerable.Range (0, 4).Select (n => Item (Gear.TYPE.BOOTS, n, 50 * n)).ToArray ();
		manager.gameObject.SetActive (true);
		return manager;
	}

	static PlayerEquipment Equipment (GearManager manager) {
		// Built inactive so the gear manager reference is in place before start-up reads the saved
		// equipment.
		PlayerEquipment equipment = Make<PlayerEquipment> ("Player", null, false);
		Set (equipment, "gearManager", manager);
		equipment.gameObject.SetActive (true);
		return equipment;
	}

	[Fact]
	public void SavedUnlocksAreOwnedFromTheSecondItemOn () {
		PlayerPrefs.SetInt ("UnlockedUniform0", 1);
		PlayerPrefs.SetInt ("UnlockedUniform4", 1);
		PlayerPrefs.SetInt ("UnlockedBoots2", 1);
		GearManager manager = Manager ();
		// The unlock key for item 0 does not count as owned, while the keys for uniform 4 and
		// boots 2 do.
		Assert.Equal (new[] { false, false, false, false, true, false }, manager.uniforms.Select (g => g.IsOwned ()));
		Assert.Equal (new[] { false, false, true, false }, manager.boots.Select (g => g.IsOwned ()));
		Gear found;
		// A valid index returns the same instance from the array, while 6 (past six uniforms) and
		// -1 return null.
		manager.GetBoots (3, out found);
		Assert.Same (manager.boots [3], found);
		manager.GetUniform (6, out found);
		Assert.Null (found);
		manager.GetBoots (-1, out found);
		Assert.Null (found);
	}

	[Fact]
	public void EquipmentIsReadAndSavedSlotBySlot () {
		GearManager manager = Manager ();
		PlayerEquipment fresh = Equipment (manager);
		// With no saved keys every slot reads 0 and the tracksuit flag reads false.
		Assert.Equal (new object[] { 0, 0, 0, false }, new object[] { fresh.GetCurrentSkin (), fresh.GetCurrentUniform (), fresh.GetCurrentBoots (), fresh.GetCurrentChandal () });

		PlayerPrefs.SetInt ("CurrentSkin", 2);
		PlayerPrefs.SetInt ("CurrentUniform", 3);
		PlayerPrefs.SetInt ("CurrentBoots", 1);
		PlayerPrefs.SetInt ("CurrentChandal", 1);
		PlayerEquipment saved = Equipment (manager);
		Assert.Equal (new object[] { 2, 3, 1, true }, new object[] { saved.GetCurrentSkin (), saved.GetCurrentUniform (), saved.GetCurrentBoots (), saved.GetCurrentChandal () });

		PlayerCustomization.chandalactivo = false;
		// Equipping uniform 5 with null boots keeps boots 1. With the tracksuit flag cleared, the
		// save writes CurrentChandal 0, and the skin is saved as well.
		saved.EquipNewGear (manager.uniforms [5], null);
		saved.EquipNewSkin (1);
		Assert.Equal (new[] { 5, 1, 1 }, new[] { saved.GetCurrentUniform (), saved.GetCurrentBoots (), saved.GetCurrentSkin () });
		Assert.Equal (new[] { 5, 1, 0, 1 }, new[] { "CurrentUniform", "CurrentBoots", "CurrentChandal", "CurrentSkin" }.Select (k => PlayerPrefs.GetInt (k)));
	}

	/// <summary>
	/// xUnit makes a new instance per test, so these materials, textures and texts are fresh for
	/// each test.
	/// </summary>
	Material piel = new Material (), corta = new Material (), botas = new Material (), larga = new Material ();
	Texture[] skins = Textures ("skin", 3), uniforms = Textures ("uniform", 6), boots = Textures ("boot", 4);
	Dictionary<string, Text> texts = new Dictionary<string, Text> ();

	static Texture[] Textures (string name, int count) {
		// Each texture is named with its prefix and index, such as uniform5, which
		// GearTexturesComeFromTheGameResources compares against.
		return Enumerable.Range (0, count).Select (n => new Texture { name = name + n }).ToArray ();
	}

	PlayerCustomization Customization (int coins) {
		DataSaveManager.coins = coins;
		GearManager manager = Manager ();
		PlayerCustomization customization = Make<PlayerCustomization> ("Customization");
		Set (customization, "playerEquipment", Equipment (manager));
		Set (customization, "gearManager", manager);
		Set (customization, "piel", piel);
		Set (customization, "equipacioncorta", corta);
		Set (customization, "botas", botas);
		Set (customization, "equipacionlarga", larga);
		Set (customization, "texturasPiel", skins);
		Set (customization, "texturasEquipacion", uniforms);
		Set (customization, "texturasBotas", boots);
		foreach (string text in new[] { "bootsPriceText", "equipPriceText", "totalPriceText", "coinText" }) {
			// Each Text is stored under its field name so assertions can read it back by that
			// name.
			Set (customization, text, texts [text] = Make<Text> (text));
		}
		customization.chandal = Make<SkinnedMeshRenderer> ("Chandal").gameObject;
		customization.equipacion = Make<SkinnedMeshRenderer> ("Equipacion").gameObject;
		customization.candado = new GameObject ("Candado");
		customization.confirmar = Make<Button> ("Confirmar").gameObject;
		Frames (1);
		return customization;
	}

	// The tracksuit shown, the kit shown, the lock shown, confirm enabled.
	static bool[] Shown (PlayerCustomization customization) {
		return new[] { customization.chandal.GetComponent<SkinnedMeshRenderer> ().enabled, customization.equipacion.GetComponent<SkinnedMeshRenderer> ().enabled, customization.candado.activeSelf, customization.confirmar.GetComponent<Button> ().interactable };
	}

	[Fact]
	public void CustomizationStartsOnTheEquippedLook () {
		// Everything saved is owned, so all prices read 0. Across these tests, uniforms below 3
		// show the tracksuit model and uniforms 3 and up show the kit, so uniform 4 shows the kit.
		PlayerPrefs.SetInt ("CurrentSkin", 1);
		PlayerPrefs.SetInt ("CurrentUniform", 4);
		PlayerPrefs.SetInt ("CurrentBoots", 2);
		PlayerPrefs.SetInt ("CurrentChandal", 1);
		PlayerPrefs.SetInt ("UnlockedUniform4", 1);
		PlayerPrefs.SetInt ("UnlockedBoots2", 1);
		PlayerCustomization customization = Customization (40);
		Assert.Equal (new[] { skins [1], uniforms [4], uniforms [4], boots [2] }, new[] { piel.mainTexture, larga.mainTexture, corta.mainTexture, botas.mainTexture });
		Assert.Equal (new[] { false, true, false, false }, Shown (customization));
		Assert.Equal (new[] { "0", "0", "0", "40" }, new[] { "equipPriceText", "bootsPriceText", "totalPriceText", "coinText" }.Select (t => texts [t].text));
	}

	[Fact]
	public void SteppingWrapsAroundPreviewsAndPricesTheChoice () {
		PlayerCustomization customization = Customization (40);
		// Stepping back from skin 0 wraps to skin 2 of three, and stepping forward wraps back to
		// 0.
		customization.ChangeSkinTexture (false);
		Assert.Same (skins [2], piel.mainTexture);
		customization.ChangeSkinTexture (true);
		Assert.Same (skins [0], piel.mainTexture);

		// Uniform 1 costs 10, which 40 coins cover, so the lock stays hidden and confirm is
		// enabled.
		customization.ChangeGearTexture (true);
		Assert.Same (uniforms [1], larga.mainTexture);
		Assert.Equal ("10", texts ["totalPriceText"].text);
		Assert.Equal (new[] { true, false, false, true }, Shown (customization));
		// Stepping back from boots 0 wraps to boots 3 at 150, making a total of 160. That exceeds
		// 40, so the lock shows and confirm is disabled.
		customization.ChangeBootsTexture (false);
		Assert.Same (boots [3], botas.mainTexture);
		Assert.Equal (new[] { "10", "150", "160" }, new[] { "equipPriceText", "bootsPriceText", "totalPriceText" }.Select (t => texts [t].text));
		Assert.Equal (new[] { true, false, true, false }, Shown (customization));
		customization.ChangeBootsTexture (true);
		customization.ChangeGearTexture (false);
		customization.ChangeGearTexture (false);
		Assert.Same (uniforms [5], corta.mainTexture);
		Assert.Same (boots [0], botas.mainTexture);
	}

	[Fact]
	public void BuyingPaysUnlocksAndEquipsTheChoice () {
		PlayerPrefs.SetInt ("UnlockedUniform5", 1);
		PlayerCustomization customization = Customization (100);
		// Uniform 1 at 10 plus boots 1 at 50 costs 60 of 100, leaving 40. Because uniform 1 is
		// below 3, the tracksuit flag is saved as 1.
		customization.ChangeGearTexture (true);
		customization.ChangeBootsTexture (true);
		customization.BuySelected ();
		Assert.Equal (40, DataSaveManager.coins);
		Assert.Equal (40, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (new[] { 1, 1, 1, 1, 1 }, new[] { "UnlockedUniform1", "UnlockedBoots1", "CurrentUniform", "CurrentBoots", "CurrentChandal" }.Select (k => PlayerPrefs.GetInt (k)));
		Assert.Equal ("0", texts ["totalPriceText"].text);
		Assert.Equal (new[] { true, false, false, false }, Shown (customization));

		customization.ChangeSkinTexture (true);
		Assert.True (Shown (customization) [3]);
		// Boots 2 cost 100, more than the 40 left, so the buy spends nothing and keeps boots 1,
		// yet still saves skin 1.
		customization.ChangeBootsTexture (true);
		customization.BuySelected ();
		Assert.Equal (40, DataSaveManager.coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentBoots"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentSkin"));

		customization.ChangeBootsTexture (false);
		// Stepping back twice from uniform 1 reaches uniform 5, already unlocked, so it equips for
		// free.
		customization.ChangeGearTexture (false);
		customization.ChangeGearTexture (false);
		Assert.Equal (new[] { false, true, false, true }, Shown (customization));
		customization.BuySelected ();
		Assert.Equal (new[] { 40, 5, 1 }, new[] { DataSaveManager.coins, PlayerPrefs.GetInt ("CurrentUniform"), PlayerPrefs.GetInt ("CurrentBoots") });
	}

	[Fact]
	public void ClearingAndLeavingPutTheEquippedLookBack () {
		PlayerCustomization customization = Customization (0);
		customization.ChangeGearTexture (true);
		customization.ChangeBootsTexture (true);
		customization.ChangeSkinTexture (true);
		// Clearing restores the equipped uniform and boots, but the previewed skin stays until the
		// screen is destroyed.
		customization.ClearEquip ();
		customization.ClearBoots ();
		Assert.Equal (new[] { uniforms [0], uniforms [0], boots [0] }, new[] { larga.mainTexture, corta.mainTexture, botas.mainTexture });
		Assert.Equal ("0", texts ["totalPriceText"].text);
		Assert.Same (skins [1], piel.mainTexture);
		Object.Destroy (customization.gameObject);
		Frames (1);
		Assert.Same (skins [0], piel.mainTexture);

		customization = Customization (0);
		customization.ChangeSkinTexture (true);
		// Buying with 0 coins still saves the previewed skin, so it survives when the screen is
		// destroyed.
		customization.BuySelected ();
		Object.Destroy (customization.gameObject);
		Frames (1);
		Assert.Same (skins [1], piel.mainTexture);
	}

	[Fact]
	public void SteppingAcrossUniformThreeSwitchesTheModelAtOnce () {
		PlayerPrefs.SetInt ("CurrentUniform", 2);
		PlayerPrefs.SetInt ("CurrentChandal", 1);
		PlayerCustomization customization = Customization (100);
		// Moving from uniform 2 to 3 swaps the tracksuit for the kit immediately, and moving back
		// swaps it again. Buying uniform 3 saves the tracksuit flag as 0.
		customization.ChangeGearTexture (true);
		Assert.Same (uniforms [3], corta.mainTexture);
		Assert.Equal (new[] { false, true }, Shown (customization).Take (2));
		customization.ChangeGearTexture (false);
		Assert.Same (uniforms [2], larga.mainTexture);
		Assert.Equal (new[] { true, false }, Shown (customization).Take (2));
		customization.ChangeGearTexture (true);
		customization.BuySelected ();
		Assert.Equal (new[] { 3, 0 }, new[] { PlayerPrefs.GetInt ("CurrentUniform"), PlayerPrefs.GetInt ("CurrentChandal") });
	}

	[Fact]
	public void GearTexturesComeFromTheGameResources () {
		Texture texture;
		Item (Gear.TYPE.UNIFORM, 5, 0).GetGearTexture (out texture);
		Assert.Equal ("uniform5", texture.name);
		Item (Gear.TYPE.BOOTS, 3, 0).GetGearTexture (out texture);
		Assert.Equal ("boot3", texture.name);
		// There are only four boots textures, indices 0 to 3, so id 4 yields null.
		Item (Gear.TYPE.BOOTS, 4, 0).GetGearTexture (out texture);
		Assert.Null (texture);
	}
}

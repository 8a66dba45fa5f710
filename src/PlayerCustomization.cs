/*
 * Runs the customization menu by loading the equipped skin, uniform and boots from PlayerEquipment
 * and letting buttons cycle a preview by writing textures into materials. It prices the preview
 * through GearManager and, on purchase, spends coins, records unlocks and equips the result. The
 * current* fields hold what is equipped and the selected* fields hold the preview; each change
 * ends in GetSelectedPrice, which sets the price texts, lock and confirm button. The static flags
 * choose between the two uniform models and are read by PlayerEquipment when saving.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerCustomization : MonoBehaviour {


	[SerializeField] private PlayerEquipment playerEquipment;
	[SerializeField] private Material piel;
	[SerializeField] private Material equipacioncorta;
	[SerializeField] private Material botas;
	[SerializeField] private Material equipacionlarga;

	private bool isChandal;
	public GameObject chandal;
	public GameObject equipacion;
	/// <summary>
	/// Static, so PlayerEquipment.EquipNewGear can read chandalactivo when it stores the equipped
	/// model.
	/// </summary>
	public static  bool chandalactivo = false;
	public static bool equipactivo = false;
	public Animator playerAnim;
	public Animator chandalAnim;
	public Animator equipAnim;
	public Animator botasAnim;
	public Animator calcetas;

	public GameObject candado;
	public GameObject confirmar;

	[SerializeField] private Texture[] texturasPiel;
	[SerializeField] private Texture[] texturasEquipacion;
	[SerializeField] private Texture[] texturasBotas;
	
	[SerializeField] private Text bootsPriceText;
	[SerializeField] private Text equipPriceText;
	[SerializeField] private Text totalPriceText;
	
	
	private int currentSkin;
	private int currentGear;
	private int currentBoots;

	/// <summary>
	/// Preview indices moved by the Change methods; when all of them match the equipped ones and
	/// cost nothing, confirm is disabled.
	/// </summary>
	private int selectedSkin;
	private int selectedGear;
	private int selectedBoots;

	private int gearPrice;
	private int bootsPrice;
	
	private int totalPrice;


	[SerializeField] private GearManager gearManager;
	
	[SerializeField] private Text coinText;

	/// <summary>
	/// Start runs after every Awake in the loaded scene, so PlayerEquipment has already built its
	/// gear list from the saved keys.
	/// </summary>
	private void Start ()
	{
		LoadCurrentCharacterData ();
		selectedSkin = currentSkin;
		selectedGear = currentGear;
		// Uniform indices below 3 use the tracksuit model, and 3 and above use the kit; for
		// example, index 2 shows chandal and index 3 shows equipacion.
		if (selectedGear < 3) {
			chandalactivo = true;
			equipactivo = false;
		}
		if (selectedGear >= 3) {
			chandalactivo = false;
			equipactivo = true;
		}
		// The renderers follow the same split.
		isChandal = chandalactivo;
		if (isChandal) {
			equipacion.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;
			chandal.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = true;
		}  else {
			chandal.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;
			equipacion.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = true;		
		}
		
		
		selectedBoots = currentBoots;
		

		LoadCharacterTextures ();

		GetSelectedPrice ();

		LoadCurrentStatBars ();

		coinText.text = DataSaveManager.coins.ToString ();
	}

	public void LoadCurrentCharacterData ()
	{
		currentSkin = playerEquipment.GetCurrentSkin ();
		currentGear = playerEquipment.GetCurrentUniform ();
		currentBoots = playerEquipment.GetCurrentBoots ();
		isChandal = playerEquipment.GetCurrentChandal ();
	}



	public void LoadCharacterTextures ()
	{
		piel.mainTexture = texturasPiel [currentSkin];
		equipacionlarga.mainTexture = texturasEquipacion [currentGear];
		equipacioncorta.mainTexture = texturasEquipacion [currentGear];
		botas.mainTexture = texturasBotas [currentBoots];
		
	}

	void LoadCurrentStatBars () 
	{
		StartCoroutine (AnimateCurrentBars ());
	}

	void LoadAddedStatBars ()
	{
		// StopAllCoroutines cancels any bar animation still running on this component, including
		// one started by LoadCurrentStatBars, before the added-stat animation starts.
		StopAllCoroutines ();
		StartCoroutine (AnimateAddedBars ());
	}

	


	void UpdatePrices ()
	{
		bootsPriceText.text = bootsPrice.ToString ();
		equipPriceText.text = gearPrice.ToString ();
		totalPrice = bootsPrice + gearPrice;
		totalPriceText.text = totalPrice.ToString ();
	}


	IEnumerator AnimateCurrentBars ()
	{
		yield return null;
	}

	IEnumerator AnimateAddedBars ()
	{
		yield return null;
	}



	//TEXTURAS
	public void ChangeElementTexture (bool forward) {
	}

	/// <summary>
	/// Wraps around: with four skin textures, index 3 forward gives 0 and index 0 back gives 3.
	/// Skins have no Gear entry, so repricing only changes the confirm state.
	/// </summary>
	public void ChangeSkinTexture (bool forward)
	{
		if (forward) {
			if (selectedSkin + 1 == texturasPiel.Length) {
				selectedSkin = 0;
			} else {
				selectedSkin ++;
			}
		} else {
			if (selectedSkin - 1 < 0) {
				selectedSkin = texturasPiel.Length - 1;
			} else {
				selectedSkin --;
			}
		}
		piel.mainTexture = texturasPiel [selectedSkin];
		GetSelectedPrice ();
	}

	public void ChangeGearTexture (bool forward)
	{
		Debug.Log (string.Empty + selectedGear);
		if (forward) {
			if (selectedGear + 1 == texturasEquipacion.Length) {
				selectedGear = 0;
			} else {
				selectedGear ++;
			}
		} else {
			if (selectedGear - 1 < 0) {
				selectedGear = texturasEquipacion.Length - 1;
			} else {
				selectedGear --;
			}
		}
		// The model follows the index after the step, with the split that Start applies.
		if (selectedGear >= 3) {

			equipactivo = true;
			chandalactivo = false;
			equipacion.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = true;
			chandal.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;
		}
		if (selectedGear >= 0 && selectedGear < 3) {
			equipactivo = false;
			chandalactivo = true;
			chandal.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = true;
			equipacion.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;
		}

		// Only the material of the visible model gets the new texture, so the hidden model keeps
		// the texture it last had.
		if(chandalactivo){
		
			equipacionlarga.mainTexture = texturasEquipacion [selectedGear];

		}
		if (equipactivo) {
			equipacioncorta.mainTexture = texturasEquipacion [selectedGear];
		}

		LoadAddedStatBars ();
		GetSelectedPrice ();
	}




	void reset ()
	{
		chandalAnim.Play ("idle", -1, 0);
		equipAnim.Play ("idle", -1, 0);
		playerAnim.Play ("idle", -1, 0);
		botasAnim.Play ("idle", -1, 0);
		calcetas.Play ("idle", -1, 0);
	}

	

	/// <summary>
	/// Writes the equipped textures back into the materials, so a preview that was never bought
	/// does not stay on them after the menu goes away.
	/// </summary>
	void OnDestroy ()
	{
		LoadCharacterTextures ();
	}



	
	/// <summary>
	/// Uses the same wraparound as skins over texturasBotas, then reprices with the new boots.
	/// </summary>
	public void ChangeBootsTexture (bool forward)
	{
		if (forward) {
			if (selectedBoots + 1 == texturasBotas.Length) {
				selectedBoots = 0;
			} else {
				selectedBoots ++;
			}
		} else {
			if (selectedBoots - 1 < 0) {
				selectedBoots = texturasBotas.Length - 1;
			} else {
				selectedBoots --;
			}
		}
		botas.mainTexture = texturasBotas [selectedBoots];
		LoadAddedStatBars ();
		GetSelectedPrice ();
	}



	
	public void ChangeBallTexture(bool forward)
	{
	
		

		LoadAddedStatBars ();
		GetSelectedPrice ();
	}






	public int GetSelectedPower ()
	{

		return 0;
	}

	public int GetSelectedEffect ()
	{
	

		return 0;
	}

	public int GetSelectedAccuracy ()
	{


		return 0;
	}


	/// <summary>
	/// Owned items cost 0. Confirm stays disabled when nothing differs from what is equipped or the
	/// coins fall short, and the lock is shown only when the coins fall short.
	/// </summary>
	void GetSelectedPrice ()
	{
		// Example: an unowned uniform priced 50 with owned boots gives gearPrice 50, bootsPrice 0
		// and totalPrice 50; with 40 coins the lock shows and confirm is disabled.
		Gear uniform;
		gearManager.GetUniform (selectedGear, out uniform);
		gearPrice = uniform.IsOwned() ? 0 : uniform.GetPrice ();

        Gear boots;
		gearManager.GetBoots (selectedBoots, out boots);
		bootsPrice = boots.IsOwned() ? 0 : boots.GetPrice ();

		totalPrice = gearPrice + bootsPrice;
		
		UpdatePrices ();
		
		if (totalPrice <= DataSaveManager.coins) {
			candado.SetActive (false);
			// With enough coins, confirm is disabled only when the preview equals the equipped set
			// and costs 0, so switching to other owned gear still enables it.
			if (totalPrice == 0 && selectedGear == currentGear && selectedBoots == currentBoots && selectedSkin == currentSkin) {
				confirmar.gameObject.GetComponent<Button> ().interactable = false;
			} else {
				confirmar.gameObject.GetComponent<Button> ().interactable = true;
			}
		} else {
			confirmar.gameObject.GetComponent<Button> ().interactable = false;
			candado.SetActive (true);
		}
	}
	
	//Se llama desde un boton del menu y restablece los valores del menu al elemento que tiene el personaje
	public void ClearEquip ()
	{
		// Both uniform materials are reset, but the model split set by ChangeGearTexture is left
		// as it is.
		selectedGear = currentGear;
		
		equipacioncorta.mainTexture = texturasEquipacion [selectedGear];
		equipacionlarga.mainTexture = texturasEquipacion [selectedGear];
		
		
		LoadAddedStatBars ();
		GetSelectedPrice ();
		UpdatePrices ();
	}
	
	public void ClearBoots ()
	{
		selectedBoots = currentBoots;
		botas.mainTexture = texturasBotas [selectedBoots];
		
		LoadAddedStatBars ();
		GetSelectedPrice ();
		UpdatePrices ();
	}
	
	public void ClearBall ()
	{
		

	}
	
	//Se ejecuta al presionar el botón comprar y comprueba el precio total de las tildes seleccionadas, si el jugador tiene los fondos suficientes
	//restamos ese precio al total de fondos del jugador, guardamos los cambios en la memoria del dispositivo y guardamos los cambios
	public void BuySelected ()
	{
		

		// totalPrice is the value from the latest GetSelectedPrice call, and the coins are
		// deducted and saved before any unlock is written.
		if (DataSaveManager.coins >= totalPrice) {
			
			DataSaveManager.coins -= totalPrice;
			
			DataSaveManager.SaveData();

            Gear uniform;
			// Only a changed slot is unlocked and passed on; an unchanged slot becomes null, which
			// EquipNewGear treats as leaving that slot alone.
			if (selectedGear != currentGear)
			{
			
				gearManager.GetUniform (selectedGear, out uniform);
				
				PlayerPrefs.SetInt ("UnlockedUniform" + uniform.GetID (), 1);
				uniform.SetOwned ();
            }
			else
			{
				uniform = null;
			}

			Gear boots;
			if (selectedBoots != currentBoots)
			{
				
				gearManager.GetBoots (selectedBoots, out boots);
				
				PlayerPrefs.SetInt ("UnlockedBoots" + boots.GetID (), 1);
				boots.SetOwned ();
            }
			else
			{
				boots = null;
			}


			// This also stores the tracksuit flag from chandalactivo, so the model split of the
			// current preview is saved.
			playerEquipment.EquipNewGear (uniform, boots);


			// Reloading pulls in the newly equipped IDs, so the repricing below sees the bought
			// items as current and owned.
			LoadCurrentCharacterData ();
			
			LoadCurrentStatBars ();
			
			GetSelectedPrice ();
		}
		// Skins carry no price, so this runs whether or not the purchase above went through.
		if (selectedSkin != currentSkin) {
			
			playerEquipment.EquipNewSkin (selectedSkin);
			currentSkin = selectedSkin;
		}
	}
}

/*
 * Scores a shot when this object's trigger touches a tagged target zone, then pins the ball where
 * it landed and plays a hit effect. OnTriggerEnter reads the game mode from DataContainer and
 * turns the other collider's tag into a point value. In modes 9, 13 and 14 that value is
 * subtracted from LevelManager.puntosaEliminar; in every other mode it is added to
 * LevelManager.totalGoals. The amount is shown in textoscore. Every scoring branch calls pegado,
 * which spawns particles under balon, freezes this object's Rigidbody and, in some modes,
 * reparents balon. The static flag toco lets one trigger count, and Update hides the banners while
 * toco is false.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Start must run before any trigger, because pegado uses the Rigidbody that Start caches.
/// DataContainer, textoscore and balon must be set by the time a trigger fires, since the scoring
/// code reads them without checks.
/// </summary>
public class colliders : MonoBehaviour 
{
	private ShootAI tiro;
	/// <summary>
	/// Rigidbody on this same GameObject, fetched in Start. On a hit, pegado zeroes its motion and
	/// makes it kinematic.
	/// </summary>
	private Rigidbody rigi;

	/// <summary>
	/// Shows the signed points of the last hit, such as "+5" or "- 14". The Text component is read
	/// from this object itself, so it must carry one.
	/// </summary>
	public GameObject textoscore;
	public GameObject texto50;
	/// <summary>
	/// Turned on for a "centro" hit. Nothing in this class turns it off again, unlike texto50 and
	/// negro, which Update hides while toco is false.
	/// </summary>
	public GameObject textodiana;
	/// <summary>
	/// Shown together with textodiana and texto50 on a "centro" hit. Update hides it again on every
	/// frame while toco is false.
	/// </summary>
	public GameObject negro;
	/// <summary>
	/// texto2x and texto3x are lit by the shared multiplier display step, for tags that contain
	/// "x2" or "x3" respectively.
	/// </summary>
	public GameObject texto2x;
	public GameObject texto3x;
	/// <summary>
	/// Source of SelectedGameMode and LevelInt. Start replaces the inspector value only when a
	/// GameObject named "LevelData" exists; otherwise whatever was assigned stays in place.
	/// </summary>
	public LevelData DataContainer;
	/// <summary>
	/// Parent for the cloned particle effects. It is also the transform that pegado reparents onto
	/// ruleta or ruletaDificil.
	/// </summary>
	public GameObject balon;
	/// <summary>
	/// Becomes balon's parent in the listed modes when LevelInt is below 36. From 36 upward,
	/// ruletaDificil is used instead.
	/// </summary>
	public GameObject ruleta;
	public GameObject ruletaDificil;

	/// <summary>
	/// Prefab that pegado clones for ordinary hits. For a "centro" hit, particlex2 is cloned
	/// instead.
	/// </summary>
	public ParticleSystem particles;
	public ParticleSystem particlex2;
	public ParticleSystem particlex3;
	/// <summary>
	/// Holds the most recent clone made by pegado. Each new hit overwrites the reference and leaves
	/// the earlier clone alone.
	/// </summary>
	ParticleSystem particulas;
	ParticleSystem particulascentro;

	/// <summary>
	/// Set just before pegado on a "centro" hit so that pegado picks the particlex2 effect. pegado
	/// clears it again, so it lasts for that one call only.
	/// </summary>
	bool diana;
	/// <summary>
	/// Points of the last multiplier hit. The value is kept between calls, and the multiplier
	/// display block after the tag checks reads it to build the score text.
	/// </summary>
	int resultado;

	/// <summary>
	/// Static, so it is shared by every instance. Once any instance handles a trigger, all
	/// instances ignore further triggers. Nothing in this class sets it back to false.
	/// </summary>
	public static bool toco;

	/// <summary>
	/// Caches the Rigidbody that pegado needs and looks up LevelData once. diana starts false, so
	/// the first hit uses the ordinary particle effect.
	/// </summary>
	void Start () 
	{
		diana = false;

		rigi = gameObject.GetComponent<Rigidbody> ();

		//Busca si exite el gameobject LevelData
		if (GameObject.Find ("LevelData") != null) {
			DataContainer = GameObject.Find ("LevelData").GetComponent<LevelData> ();
		}
		
	}
	

	/// <summary>
	/// Runs every frame. While no hit has counted yet, it forces these four banners off, so any of
	/// them switched on early is hidden on the next frame. Once toco is true, the banners lit by
	/// the hit stay visible. textoscore and textodiana are not touched here.
	/// </summary>
	void Update ()
	{
		if (!toco) {
			texto2x.SetActive (false);
			texto3x.SetActive (false);
			negro.SetActive (false);
			texto50.SetActive (false);
		}
		
	}

	/// <summary>
	/// Counts the first trigger contact only. The mode picks one of three tag schemes: mode 10
	/// scores only "DIANAA", mode 16 scores tags built from LevelManager.puntosactuales, and every
	/// other mode uses the fixed tag lists below.
	/// </summary>
	public void OnTriggerEnter (Collider other)
	{
		// Cleared before the toco check, so it happens on every trigger entry, including ones
		// ignored because a hit already counted.
		Shoot._isShooting = false;
		if (!toco) {
			if (DataContainer.SelectedGameMode == 10) 
			{
				// Mode 10 scores a flat 50 added to totalGoals. diana is false at this point, so
				// pegado plays the ordinary particles effect.
				if (other.gameObject.tag == "DIANAA") {
					LevelManager.totalGoals = LevelManager.totalGoals+50;
					pegado();

					textoscore.gameObject.GetComponent<Text> ().text = "+50";
					textoscore.SetActive (true);
				}
			} 
			else if(DataContainer.SelectedGameMode==16)
			{
				// Mode 16 compares tags as text against LevelManager.puntosactuales. With
				// puntosactuales 5, tag "5" adds 5, "x25" adds 10 and "x35" adds 15. These are
				// separate ifs, but a tag can equal at most one of the three strings, since their
				// prefixes differ.
				if (other.gameObject.tag == ""+ LevelManager.puntosactuales) 
				{
					LevelManager.totalGoals = LevelManager.totalGoals + LevelManager.puntosactuales;

					textoscore.gameObject.GetComponent<Text> ().text = "+ "+LevelManager.puntosactuales;
					textoscore.SetActive (true);

					pegado ();
				}
				if (other.gameObject.tag == "x2" + LevelManager.puntosactuales) 
				{
					LevelManager.totalGoals = LevelManager.totalGoals + (LevelManager.puntosactuales*2);

					// resultado is stored here as well, but the shared multiplier display step
					// further down skips mode 16. That is why this branch writes its own text.
					resultado = LevelManager.puntosactuales * 2;
					textoscore.gameObject.GetComponent<Text> ().text = "+ "+resultado;
					textoscore.SetActive (true);

					pegado ();

				}
				if (other.gameObject.tag == "x3" + LevelManager.puntosactuales) 
				{
					LevelManager.totalGoals = LevelManager.totalGoals + (LevelManager.puntosactuales*3);

					resultado = LevelManager.puntosactuales * 3;
					textoscore.gameObject.GetComponent<Text> ().text = "+ "+resultado;
					textoscore.SetActive (true);

					pegado ();

				}
			}

			else 
			{

				// In all other modes, "centro" is worth 50. Modes 9, 13 and 14 count down
				// puntosaEliminar instead of raising totalGoals, and the same split repeats in
				// every branch below.
				if (other.gameObject.tag == "centro") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13||DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 50;
						// The score text is set, but textoscore is not activated in this branch.
						// The hit is shown through textodiana, texto50 and negro instead.
						textoscore.gameObject.GetComponent<Text> ().text = "-50";
					} 
					else {
						LevelManager.totalGoals = LevelManager.totalGoals + 50;
						textoscore.gameObject.GetComponent<Text> ().text = "+50";
					}
					
					Debug.Log ("+50");
					// Must be set before pegado is called so that the hit uses the particlex2
					// effect. pegado resets it afterwards.
					diana = true;
					pegado ();
					if (DataContainer.SelectedGameMode != 10 && DataContainer.SelectedGameMode != 16) {
						textodiana.SetActive (true);
						texto50.gameObject.SetActive (true);
						negro.SetActive (true);
					}
				} 

				else if (other.gameObject.tag == "1") 
				{
					// Tags "1" to "20" are worth exactly their own number, and their text has no
					// space after the sign. For example, tag "7" in mode 13 lowers puntosaEliminar
					// by 7 and shows "-7", while in mode 7 it adds 7 and shows "+7".
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar--;
						textoscore.gameObject.GetComponent<Text> ().text = "-1";
					}
					else
					{
						LevelManager.totalGoals++;
						textoscore.gameObject.GetComponent<Text> ().text = "+1";
					}
					
					Debug.Log ("+1");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "2") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 2;
						textoscore.gameObject.GetComponent<Text> ().text = "-2";
					} 
					else {
						LevelManager.totalGoals = LevelManager.totalGoals + 2;
						textoscore.gameObject.GetComponent<Text> ().text = "+2";
					}
					
					Debug.Log ("+2");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "3") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 3;
						textoscore.gameObject.GetComponent<Text> ().text = "-3";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 3;
						textoscore.gameObject.GetComponent<Text> ().text = "+3";
					}
					
					Debug.Log ("+3");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "4") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 4;
						textoscore.gameObject.GetComponent<Text> ().text = "-4";
					} 
					else {
						LevelManager.totalGoals = LevelManager.totalGoals + 4;
						textoscore.gameObject.GetComponent<Text> ().text = "+4";
					}
					
					Debug.Log ("+4");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "5") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 5;
						textoscore.gameObject.GetComponent<Text> ().text = "-5";
					} 
					else {
						LevelManager.totalGoals = LevelManager.totalGoals + 5;
						textoscore.gameObject.GetComponent<Text> ().text = "+5";
					}
					
					Debug.Log ("+5");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "6") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 6;
						textoscore.gameObject.GetComponent<Text> ().text = "-6";
					} 
					else {
						LevelManager.totalGoals = LevelManager.totalGoals + 6;
						textoscore.gameObject.GetComponent<Text> ().text = "+6";
					}
					
					Debug.Log ("+6");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "7") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 7;
						textoscore.gameObject.GetComponent<Text> ().text = "-7";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 7;
						textoscore.gameObject.GetComponent<Text> ().text = "+7";
					}
					
					Debug.Log ("+7");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "8") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14)
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 8;
						textoscore.gameObject.GetComponent<Text> ().text = "-8";
					} 
					else {
						LevelManager.totalGoals = LevelManager.totalGoals + 8;
						textoscore.gameObject.GetComponent<Text> ().text = "+8";
					}
					
					Debug.Log ("+8");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "9") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 9;
						textoscore.gameObject.GetComponent<Text> ().text = "-9";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 9;
						textoscore.gameObject.GetComponent<Text> ().text = "+9";
					}
					
					Debug.Log ("+9");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "10") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 10;
						textoscore.gameObject.GetComponent<Text> ().text = "-10";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 10;
						textoscore.gameObject.GetComponent<Text> ().text = "+10";
					}
					
					Debug.Log ("+10");
					pegado ();
					textoscore.SetActive (true);
				}


				else if (other.gameObject.tag == "11") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 11;
						textoscore.gameObject.GetComponent<Text> ().text = "-11";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 11;
						textoscore.gameObject.GetComponent<Text> ().text = "+11";
					}
					
					Debug.Log ("+11");
					pegado ();
					textoscore.SetActive (true);
				} 

				else if (other.gameObject.tag == "12") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 12;
						textoscore.gameObject.GetComponent<Text> ().text = "-12";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 12;
						textoscore.gameObject.GetComponent<Text> ().text = "+12";
					}
					
					Debug.Log ("+12");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "13") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 13;
						textoscore.gameObject.GetComponent<Text> ().text = "-13";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 13;
						textoscore.gameObject.GetComponent<Text> ().text = "+13";
					}
					
					Debug.Log ("+13");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "14") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 14;
						textoscore.gameObject.GetComponent<Text> ().text = "-14";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 14;
						textoscore.gameObject.GetComponent<Text> ().text = "+14";
					}
					
					Debug.Log ("+14");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "15") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 15;
						textoscore.gameObject.GetComponent<Text> ().text = "-15";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 15;
						textoscore.gameObject.GetComponent<Text> ().text = "+15";
					}
					
					Debug.Log ("+15");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "16") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 16;
						textoscore.gameObject.GetComponent<Text> ().text = "-16";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 16;
						textoscore.gameObject.GetComponent<Text> ().text = "+16";
					}
					
					Debug.Log ("+16");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "17") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 17;
						textoscore.gameObject.GetComponent<Text> ().text = "-17";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 17;
						textoscore.gameObject.GetComponent<Text> ().text = "+17";
					}
					
					Debug.Log ("+17");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "18") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 18;
						textoscore.gameObject.GetComponent<Text> ().text = "-18";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 18;
						textoscore.gameObject.GetComponent<Text> ().text = "+18";
					}
					
					Debug.Log ("+18");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "19") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 19;
						textoscore.gameObject.GetComponent<Text> ().text = "-19";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 19;
						textoscore.gameObject.GetComponent<Text> ().text = "+19";
					}
					
					Debug.Log ("+19");
					pegado ();
					textoscore.SetActive (true);
				} 
				else if (other.gameObject.tag == "20") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) 
					{
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 20;
						textoscore.gameObject.GetComponent<Text> ().text = "-20";
					} 
					else 
					{
						LevelManager.totalGoals = LevelManager.totalGoals + 20;
						textoscore.gameObject.GetComponent<Text> ().text = "+20";
					}
					
					Debug.Log ("+20");
					pegado ();
					textoscore.SetActive (true);
				} 
			

				// This multiplier chain is a separate if, not part of the plain-tag chain above,
				// so it is always checked. Tags are compared whole, so at most one branch of
				// either chain applies. A tag "x2N" is worth 2×N for N from 1 to 20; for example,
				// "x27" gives 14. These branches only update the counters and resultado; the text
				// comes from the display step after the chains.
				if (other.gameObject.tag == "x21") 
				{
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 2;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 2;
						Debug.Log ("x21");
					}

					pegado ();
					resultado = 2;

				}
				else if (other.gameObject.tag == "x22") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 4;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 4;
					}

					Debug.Log ("+2*2");
					pegado ();
					resultado = 4;

				}
				else if (other.gameObject.tag == "x23") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 6;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 6;
					}

					Debug.Log ("x23");
					pegado ();
					resultado = 6;

				}
				else if (other.gameObject.tag == "x24") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 8;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 8;
					}

					Debug.Log ("x24");
					pegado ();
					resultado = 8;

				}
				else if (other.gameObject.tag == "x25") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 10;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 10;
					}

					Debug.Log ("x25");
					pegado ();
					resultado = 10;
				}
				else if (other.gameObject.tag == "x26") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 12;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 12;
					}

					Debug.Log ("x26");
					pegado ();
					resultado = 12;

				}

				else if (other.gameObject.tag == "x27") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 14;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 14;
					}

					Debug.Log ("x27");
					pegado ();
					resultado = 14;

				}
				else if (other.gameObject.tag == "x28") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 16;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 16;
					}

					Debug.Log ("x28");
					pegado ();
					resultado = 16;

				}
				else if (other.gameObject.tag == "x29") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 18;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 18;
					}

					Debug.Log ("x29");
					pegado ();
					resultado = 18;

				}
				else if (other.gameObject.tag == "x210") {
					// The whole-tag comparison keeps "x210" (2×10 = 20) apart from "x21" (2×1 =
					// 2).
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 20;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 20;
					}

					Debug.Log ("x210");
					pegado ();
					resultado = 20;

				}
				else if (other.gameObject.tag == "x211") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 22;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 22;
					}
					
					Debug.Log ("x211");
					pegado ();
					resultado = 22;
					
				}
				else if (other.gameObject.tag == "x212") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 24;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 24;
					}
					
					Debug.Log ("x212");
					pegado ();
					resultado = 24;
					
				}
				else if (other.gameObject.tag == "x213") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 26;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 26;
					}
					
					Debug.Log ("x213");
					pegado ();
					resultado = 26;
					
				}
				else if (other.gameObject.tag == "x214") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 28;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 28;
					}
					
					Debug.Log ("x214");
					pegado ();
					resultado = 28;
					
				}
				else if (other.gameObject.tag == "x215") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 30;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 30;
					}
					
					Debug.Log ("x215");
					pegado ();
					resultado = 30;
					
				}
				else if (other.gameObject.tag == "x216") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 32;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 32;
					}
					
					Debug.Log ("x216");
					pegado ();
					resultado = 32;
					
				}
				else if (other.gameObject.tag == "x217") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 34;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 34;
					}
					
					Debug.Log ("x217");
					pegado ();
					resultado = 34;
					
				}
				else if (other.gameObject.tag == "x218") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 36;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 36;
					}
					
					Debug.Log ("x218");
					pegado ();
					resultado = 36;
					
				}
				else if (other.gameObject.tag == "x219") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 38;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 38;
					}
					
					Debug.Log ("x219");
					pegado ();
					resultado = 38;
					
				}
				else if (other.gameObject.tag == "x220") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 40;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 40;
					}
					
					Debug.Log ("x220");
					pegado ();
					resultado = 40;
					
				}				



				else if (other.gameObject.tag == "x31") {
					// Triple chain: a tag "x3N" is worth 3×N. For example, "x35" gives 15 and
					// "x320" gives 60.
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 3;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 3;
					}

					Debug.Log ("x31");
					pegado ();
					resultado = 3;

				}
				else if (other.gameObject.tag == "x32") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 6;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 6;
					}

					Debug.Log ("x33");
					pegado ();
					resultado = 6;

				}
				else if (other.gameObject.tag == "x33") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 9;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 9;
					}

					Debug.Log ("x33");
					pegado ();
					resultado = 9;

				}
				else if (other.gameObject.tag == "x34") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 12;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 12;
					}

					Debug.Log ("x34");
					pegado ();
					resultado = 12;

				}
				else if (other.gameObject.tag == "x35") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 15;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 15;
					}

					Debug.Log ("x35");
					pegado ();
					resultado = 15;
				}
				else if (other.gameObject.tag == "x36") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 18;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 18;
					}

					Debug.Log ("x36");
					pegado ();
					resultado = 18;

				}

				else if (other.gameObject.tag == "x37") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 21;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 21;
					}

					Debug.Log ("x37");
					pegado ();
					resultado = 21;

				}
				else if (other.gameObject.tag == "x38") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 24;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 24;
					}

					Debug.Log ("x38");
					pegado ();
					resultado = 24;

				}
				else if (other.gameObject.tag == "x39") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 27;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 27;
					}

					Debug.Log ("x39");
					pegado ();
					resultado = 27;

				}
				else if (other.gameObject.tag == "x310") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 30;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 30;
					}

					Debug.Log ("x310");
					pegado ();
					resultado = 30;

				}

				else if (other.gameObject.tag == "x311") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 33;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 33;
					}

					Debug.Log ("x311");
					pegado ();
					resultado = 33;

				}
				else if (other.gameObject.tag == "x312") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 36;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 36;
					}

					Debug.Log ("x312");
					pegado ();
					resultado = 36;

				}
				else if (other.gameObject.tag == "x313") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 39;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 39;
					}

					Debug.Log ("x313");
					pegado ();
					resultado = 39;

				}
				else if (other.gameObject.tag == "x314") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 42;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 42;
					}

					Debug.Log ("x314");
					pegado ();
					resultado = 42;

				}	
				else if (other.gameObject.tag == "x315") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 45;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 45;
					}

					Debug.Log ("x315");
					pegado ();
					resultado = 45;

				}
				else if (other.gameObject.tag == "x316") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 48;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 48;
					}

					Debug.Log ("x316");
					pegado ();
					resultado = 48;

				}
				else if (other.gameObject.tag == "x317") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 51;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 51;
					}

					Debug.Log ("x317");
					pegado ();
					resultado = 51;

				}
				else if (other.gameObject.tag == "x318") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 54;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 54;
					}

					Debug.Log ("x318");
					pegado ();
					resultado = 54;

				}
				else if (other.gameObject.tag == "x319") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 57;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 57;
					}

					Debug.Log ("x319");
					pegado ();
					resultado = 57;

				}
				else if (other.gameObject.tag == "x320") {
					if (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14) {
						LevelManager.puntosaEliminar = LevelManager.puntosaEliminar - 60;
					} else {
						LevelManager.totalGoals = LevelManager.totalGoals + 60;
					}

					Debug.Log ("x320");
					pegado ();
					resultado = 60;

				}

			}



			// Shared display step for multiplier hits. Contains is a substring test. Among the
			// listed tags, each "x2N" contains only "x2" and each "x3N" only "x3", since in "x23"
			// or "x32" the x is followed by one digit only. So exactly one banner lights.
			if (other.gameObject.tag.Contains("x2") || other.gameObject.tag.Contains("x3"))
			{
				// Modes 10 and 16 already set their own text above, so both banners and this text
				// are skipped there.
				if (DataContainer.SelectedGameMode != 10 && DataContainer.SelectedGameMode != 16) {
					if (other.gameObject.tag.Contains ("x2")) {
						texto2x.SetActive (true);
					}

					if (other.gameObject.tag.Contains ("x3")) {
						texto3x.SetActive (true);
					}

					// The sign follows the same mode split as the counters and is followed by a
					// space, unlike the plain-tag texts. resultado 14 shows "- 14" in mode 9 and
					// "+ 14" in other modes.
					textoscore.gameObject.GetComponent<Text> ().text = (DataContainer.SelectedGameMode == 9 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 14 ? "- " : "+ ") + resultado;
					textoscore.SetActive (true);

				}

			}

			// Set after any trigger handled while toco was false, even one whose tag matched
			// nothing. Touching an unknown collider therefore also blocks later scoring for as
			// long as toco stays true.
			toco = true;
		
		}
	}
	/// <summary>
	/// Reacts to a scoring hit: spawns a particle effect on balon, stops this object's Rigidbody
	/// and, in the modes listed below, reparents balon. It is called from every scoring branch and
	/// relies on rigi from Start and on DataContainer being set.
	/// </summary>
	public void pegado()
	{
		// diana is true only right after a "centro" hit. That case clones particlex2; every other
		// case clones particles, and both clones get the same placement.
		if (diana) 
		{
			particulascentro = Instantiate (particlex2);
			// Once parented, each clone follows balon. It then sits at balon's origin, turned 180
			// degrees about Y, with a local scale of 3 on each axis.
			particulascentro.transform.SetParent (balon.transform);
			particulascentro.transform.localPosition = new Vector3 (0f, 0f, 0f);
			particulascentro.transform.localEulerAngles = new Vector3 (0f, 180f, 0f);
			particulascentro.transform.localScale = new Vector3 (3, 3, 3);
			// Cleared so that the next hit falls back to the ordinary effect unless another
			// "centro" hit sets it again.
			diana = false;



		}
		else 
		{
			particulas = Instantiate (particles);
			particulas.transform.SetParent (balon.transform);
			particulas.transform.localPosition = new Vector3 (0f, 0f, 0f);
			particulas.transform.localEulerAngles = new Vector3 (0f, 180f, 0f);
			particulas.transform.localScale = new Vector3 (3, 3, 3);
		}


		
		
		// Stops the body where it hit. Velocity and angular velocity are zeroed, every position
		// and rotation axis is frozen, and it is made kinematic so physics no longer moves it.
		rigi.velocity=new Vector3(0,0,0);
		rigi.constraints = RigidbodyConstraints.FreezeAll;
		rigi.angularVelocity = new Vector3 (0, 0, 0);
		rigi.isKinematic=true;

		// Modes 7, 8, 11, 12, 13, 14 and 15 attach balon under ruleta or ruletaDificil, so it then
		// moves with that object's transform. Other modes leave balon where it stopped.
		if (DataContainer.SelectedGameMode == 7 || DataContainer.SelectedGameMode == 8 || DataContainer.SelectedGameMode == 11 || DataContainer.SelectedGameMode == 12 || DataContainer.SelectedGameMode == 13 || DataContainer.SelectedGameMode == 15 ||DataContainer.SelectedGameMode == 14) 
		{
			// Levels up to 35 use ruleta and levels from 36 up use ruletaDificil. For example,
			// LevelInt 35 picks ruleta and 36 picks ruletaDificil.
			if (DataContainer.LevelInt < 36) {
				balon.transform.SetParent (ruleta.transform);
			}
			else {
				balon.transform.SetParent (ruletaDificil.transform);
			}
		}
		
		
		
		
	}
}

/*
 * Fills a level-details panel from the LevelData object and animates its labels in and out.
 * ReciveUpdateData copies the values, picks the mode title and shows the panel. From there, either
 * PrepareLevelToLoad or CloseWindow hides it. PrepareLevelToLoad spends lives and hands the scene
 * load to the persistent LevelLoader on "LoadingScreen". If lives are short, it passes control to
 * a checkpoint object instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelDetails : MonoBehaviour {

	/// <summary>
	/// Static, so any script can read the selected mode and level without a reference to this
	/// panel; both change on each ReciveUpdateData call.
	/// </summary>
	public static int SelectedGameMode;
	public static int LevelInt;
	public bool IsTimer;

	public int MaxShots ;
	
	
	public int GoldRew;
	public int SilverRew;
	public int BronzeRew;
	
	public int GoldReq;
	public int SilverReq;
	public int BronzeReq;
	
	

	public int Best;
	public int Cost;
    public int checkpointnumber;


	public Text ModeTitle;

	public Text BestScore;
	public Text GoldReqText;
	public Text SilverReqText;
	public Text BronzeReqText;
	public Text GoldRewText;
	public Text SilverRewText;
	public Text BronzeRewText;
	public Text CostRewText;
	public Text LevelNumberText;
    public Text tutotext;
	public GameObject ResetLives;
	public GameObject barrabronce, barraplata, barraoro;
	public Image LifeTopBar;
	public  ScrollMapPosition SaverMap;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Must run before PrepareLevelToLoad, which relies on the Cost and checkpointnumber copied
	/// here.
	/// </summary>
	public void ReciveUpdateData () {
		// Throws if no object named "LevelData" exists or it lacks the component.
		LevelData reciveData = GameObject.Find("LevelData").GetComponent<LevelData>();
        checkpointnumber=reciveData.checkpointnumber;
		LevelInt = reciveData.LevelInt;
		IsTimer = reciveData.IsTimer;

		// For shots
		MaxShots =  reciveData.MaxShots;

		GoldRew =  reciveData.GoldRew;
		SilverRew =  reciveData.SilverRew;
		BronzeRew =  reciveData.BronzeRew;
		
		GoldReq =  reciveData.GoldReq;
		SilverReq =  reciveData.SilverReq;
		BronzeReq =  reciveData.BronzeReq;

		Best =  reciveData.Best;
		Cost =  reciveData.Cost;
			
        SelectedGameMode = reciveData.SelectedGameMode;
        // Both bars are turned back on first because modes 9, 13 and 14 hide them, and without
        // this reset they would stay hidden for the next level opened.
        barraplata.gameObject.SetActive(true);
        barrabronce.gameObject.SetActive(true);
        // Mode 6 and any value outside 0–16 match no branch, leaving ModeTitle with whatever text
        // it already had.
        if (SelectedGameMode == 0) {
            ModeTitle.text = "Simple";
        }
        if (SelectedGameMode == 1) {
            ModeTitle.text = "Penalti";
        }
        if (SelectedGameMode == 2) {
            ModeTitle.text = "Time Challange";
        }
		if (SelectedGameMode == 3) {
			ModeTitle.text = "Hit the Pole";
		}
		if (SelectedGameMode == 4) {
			ModeTitle.text = "Bull's-eye";
		}
        if (SelectedGameMode == 5) {
            ModeTitle.text = "Box TakeDown";
        }

        if (SelectedGameMode == 7) {
            ModeTitle.text = "Rotatory Roulette";
        }

        if (SelectedGameMode == 8) {
            ModeTitle.text = "Lateral Displacement";
        }

        if (SelectedGameMode == 9) {
            ModeTitle.text = "CountDown";
            barraplata.gameObject.SetActive(false);
            barrabronce.gameObject.SetActive(false);

        }

        if (SelectedGameMode == 10) {
            ModeTitle.text = "Bull's-eye";
        }
        
        if (SelectedGameMode == 11) {
            ModeTitle.text = "Fusion";
        }

        if (SelectedGameMode == 12) {
            ModeTitle.text = "Vertical";
        }

        if (SelectedGameMode == 13) {
            ModeTitle.text = "Fusion";
            barraplata.gameObject.SetActive(false);
            barrabronce.gameObject.SetActive(false);
        }
        
        if (SelectedGameMode == 14) {
            ModeTitle.text = "Fusion";
            barraplata.gameObject.SetActive(false);
            barrabronce.gameObject.SetActive(false);
        }

        if (SelectedGameMode == 15) {
            ModeTitle.text = "Fusion";
        }
        
        if (SelectedGameMode == 16)
        {
            ModeTitle.text = "Cricket";
        }



        // Concatenating with a string turns each int into its text form, e.g. GoldReq 1500 becomes
        // "1500".
        BestScore.text = "Best: "+Best;
		GoldReqText.text = ""+GoldReq;
		SilverReqText.text = ""+ SilverReq;
		BronzeReqText.text = ""+ BronzeReq;
		GoldRewText.text = ""+ GoldRew;
		SilverRewText.text = ""+ SilverRew;
		BronzeRewText.text = ""+ BronzeRew;

		// The GAui on each label or its parents is moved in, then the one on this panel itself.
		BestScore.GetComponentInParent<GAui>().MoveIn();
		GoldReqText.GetComponentInParent<GAui>().MoveIn();
		SilverReqText.GetComponentInParent<GAui>().MoveIn();
		BronzeReqText.GetComponentInParent<GAui>().MoveIn();
		GoldRewText.GetComponentInParent<GAui>().MoveIn();
		SilverRewText.GetComponentInParent<GAui>().MoveIn();
		BronzeRewText.GetComponentInParent<GAui>().MoveIn();
		gameObject.GetComponent<GAui>().MoveIn();
	}
	/// <summary>
	/// The panel is hidden and the map position saved before the lives check, so both happen
	/// whether the level loads or not.
	/// </summary>
	public void PrepareLevelToLoad() {
		BestScore.GetComponentInParent<GAui>().MoveOut();
		GoldReqText.GetComponentInParent<GAui>().MoveOut();
		SilverReqText.GetComponentInParent<GAui>().MoveOut();
		BronzeReqText.GetComponentInParent<GAui>().MoveOut();
		GoldRewText.GetComponentInParent<GAui>().MoveOut();
		SilverRewText.GetComponentInParent<GAui>().MoveOut();
		BronzeRewText.GetComponentInParent<GAui>().MoveOut();
		gameObject.GetComponent<GAui>().MoveOut();


		SaverMap.SaveLastPos();
		// With Cost 3 and 5 lives the level loads and lives drop to 2; Cost 0 always passes.
		if (Cost <= DataSaveManager.lives) {
			StartCoroutine(LoadMyLevel());
			// This runs before the scene load, since the coroutine's first step is a 0.8 s wait.
			DataSaveManager.lives-=Cost;
		} else {
			// Picks one checkpoint per group of six: checkpointnumber 1 gives "CheckPoint (1)", 2
			// gives "CheckPoint (7)".
			var checkpoint = GameObject.Find("CheckPoint (" + ((checkpointnumber-1)*6 +1) + ")").GetComponent<CheckPointScript>();

			checkpoint.SendReseetData();
		}

	}

	IEnumerator LoadMyLevel () {
		// The delay lets the MoveOut animations play before loading starts.
		yield return new WaitForSeconds(0.8f);
		LevelLoader loadMyLevel =GameObject.Find("LoadingScreen").GetComponent<LevelLoader>();
		loadMyLevel.LoadMyLevel("Level1");
	}

	/// <summary>
	/// Hides the panel like PrepareLevelToLoad, also moving out CostRewText, but saves no map
	/// position and spends no lives.
	/// </summary>
	public void CloseWindow() {
		BestScore.GetComponentInParent<GAui>().MoveOut();
		GoldReqText.GetComponentInParent<GAui>().MoveOut();
		SilverReqText.GetComponentInParent<GAui>().MoveOut();
		BronzeReqText.GetComponentInParent<GAui>().MoveOut();
		GoldRewText.GetComponentInParent<GAui>().MoveOut();
		SilverRewText.GetComponentInParent<GAui>().MoveOut();
		BronzeRewText.GetComponentInParent<GAui>().MoveOut();
		CostRewText.GetComponentInParent<GAui>().MoveOut();
		gameObject.GetComponent<GAui>().MoveOut();
	}
}

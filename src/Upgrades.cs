/*
 * Runs a three-slot upgrade screen. Each slot's level is read from DataSaveManager and shown as a
 * fill bar and a cost label. Its button is enabled with an idle scale loop only when the cost of
 * the next level fits the saved coin count. Start waits for the end of the first frame, then fills
 * every slot and copies each slot's modifier into the LevelData on Reciver. UpgradeClick spends
 * coins, raises the saved level and saves, then refreshes the clicked slot and all three slots
 * again. At level 20 a slot shows Max and stays disabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Upgrades : MonoBehaviour {

	/// <summary>
	/// Level for each slot, indices 0–2. The level also indexes Costs and Modifiers, so both arrays
	/// need entries for levels 0–19.
	/// </summary>
	public List<int> PlayerUpgrades;
	public List<Image> Bars;
	public List<Button> Butts;
	public List<Text> CostText;
	public int[] Costs;
	public float[] Modifiers;
	public GameObject Reciver;

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForEndOfFrame();

		PlayerUpgrades = new List<int>{0, 0, 0};
		for(int i = 0; i < 3; i++){
			PlayerUpgrades[i] = DataSaveManager.UpgradeLevel[i];

			if(PlayerUpgrades[i] < 20){
				// Fill is level divided by the number of costs; with 20 costs, level 5 gives 0.25.
				Bars[i].fillAmount = (float)PlayerUpgrades[i] / Costs.Length;
				CostText[i].text = "" + Costs[PlayerUpgrades[i]];	
				if(Costs[PlayerUpgrades[i]] <= DataSaveManager.coins && PlayerUpgrades[i] < 20){
					Butts[i].GetComponent<GAui>().Anim_Idle_ScaleLoop(0);
					Butts[i].interactable = true;
				}
				else if(Costs[PlayerUpgrades[i]] > DataSaveManager.coins || PlayerUpgrades[i] < 20){
					Butts[i].GetComponent<GAui>().Anim_Idle_StopScaleLoop();
					Butts[i].interactable = false;
				}
				// Written only for levels under 20, so a maxed slot leaves LevelData with its
				// earlier value.
				Reciver.GetComponent<LevelData>().Upgrades[i] = Modifiers[PlayerUpgrades[i]];
			}
			else{
				Bars[i].fillAmount = 1;
				CostText[i].text = "Max";
				Butts[i].GetComponent<GAui>().Anim_Idle_StopScaleLoop();
				Butts[i].interactable = false;
			}
		}
	}

	public void UpgradeClick(int UpNumber){

		// The saved level rises before coins are taken, but PlayerUpgrades still holds the old
		// level until it is reread below. The price charged is therefore the pre-upgrade cost:
		// level 3 with Costs[3] = 50 and 80 coins ends at level 4 with 30 coins.
		if(Costs[PlayerUpgrades[UpNumber]] <= DataSaveManager.coins && PlayerUpgrades[UpNumber] < 20){
			Debug.Log(PlayerUpgrades[UpNumber]);
			DataSaveManager.UpgradeLevel[UpNumber]++;
			DataSaveManager.coins -= Costs[PlayerUpgrades[UpNumber]];
			DataSaveManager.SaveData();
		}

		PlayerUpgrades[UpNumber] = DataSaveManager.UpgradeLevel[UpNumber];
		Bars[UpNumber].fillAmount = (float)PlayerUpgrades[UpNumber] / Costs.Length;
		if(PlayerUpgrades[UpNumber] < 20){
			CostText[UpNumber].text = "" + Costs[PlayerUpgrades[UpNumber]];

			if(Costs[PlayerUpgrades[UpNumber]] <= DataSaveManager.coins && PlayerUpgrades[UpNumber] < 20){
				Butts[UpNumber].GetComponent<GAui>().Anim_Idle_ScaleLoop(0);
				Butts[UpNumber].interactable = true;
				Butts[UpNumber].GetComponent<GAui>().ScaleLoopUpdate();
			}
			else if(Costs[PlayerUpgrades[UpNumber]] > DataSaveManager.coins || PlayerUpgrades[UpNumber] < 20){
				Butts[UpNumber].GetComponent<GAui>().Anim_Idle_StopScaleLoop();
				Butts[UpNumber].interactable = false;
				Butts[UpNumber].GetComponent<GAui>().ScaleLoopUpdate();
			}
		}

		// Capped slot: the fill is forced to full and the button is disabled.
		if(PlayerUpgrades[UpNumber] >= 20){
			Bars[UpNumber].fillAmount = 1;
			CostText[UpNumber].text = "Max";
			Butts[UpNumber].GetComponent<GAui>().Anim_Idle_StopScaleLoop();
			Butts[UpNumber].interactable = false;
		}





		// Refreshes every slot, because spending coins can make the other slots unaffordable.
		for(int i = 0; i < 3; i++){
			PlayerUpgrades[i] = DataSaveManager.UpgradeLevel[i];

			if(PlayerUpgrades[i] < 20){
				Bars[i].fillAmount = (float)PlayerUpgrades[i] / Costs.Length;
				CostText[i].text = "" + Costs[PlayerUpgrades[i]];	
				if(Costs[PlayerUpgrades[i]] <= DataSaveManager.coins && PlayerUpgrades[i] < 20){
					Butts[i].GetComponent<GAui>().Anim_Idle_ScaleLoop(0);
					Butts[i].interactable = true;
				}
				else if(Costs[PlayerUpgrades[i]] > DataSaveManager.coins || PlayerUpgrades[i] < 20){
					Butts[i].GetComponent<GAui>().Anim_Idle_StopScaleLoop();
					Butts[i].interactable = false;
				}
				Reciver.GetComponent<LevelData>().Upgrades[i] = Modifiers[PlayerUpgrades[i]];
			}
			else{
				Bars[i].fillAmount = 1;
				CostText[i].text = "Max";
				Butts[i].GetComponent<GAui>().Anim_Idle_StopScaleLoop();
				Butts[i].interactable = false;
			}
		}
		// Unlike the loop, this write is not limited to levels under 20, so at the cap it reads
		// Modifiers at index 20.
		Reciver.GetComponent<LevelData>().Upgrades[UpNumber] = Modifiers[PlayerUpgrades[UpNumber]];
	}
}

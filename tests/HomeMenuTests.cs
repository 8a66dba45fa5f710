/*
 * Tests the home scene's level-details panel, its loading screen, the saved map position and the
 * saved player data by building the objects in code, calling the methods that the buttons call,
 * and advancing frames. Panel and LoadingScreen build the shared fixtures. Each test then follows
 * one player action: filling the panel from LevelData, pressing Play, closing the panel, loading a
 * level, or reloading saved values. Frame counts in the asserts carry the timing: after
 * PrepareLevelToLoad, the loading screen stays hidden for three frames and appears on the fourth.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeMenuTests : SceneTest {

	// The level-details panel as the home scene holds it: each text under a parent that carries GAui.
	static LevelDetails Panel (int mode, int cost = 1) {
		// The object is named LevelData because the tests look it up by that name, and each value
		// is distinct so every text shows which field it came from.
		LevelData data = Make<LevelData> ("LevelData");
		data.SelectedGameMode = mode;
		data.LevelInt = 4;
		data.Best = 120;
		data.Cost = cost;
		data.GoldReq = 300;
		data.SilverReq = 200;
		data.BronzeReq = 100;
		data.GoldRew = 30;
		data.SilverRew = 20;
		data.BronzeRew = 10;
		data.checkpointnumber = 3;
		LevelDetails panel = Make<LevelDetails> ("LevelDetails");
		panel.gameObject.AddComponent<GAui> ();
		// Each text sits under its own parent that carries GAui, and the panel has one too; the
		// asserts reach them through GetComponentInParent to check that they moved in or out.
		foreach (string text in new[] { "BestScore", "GoldReqText", "SilverReqText", "BronzeReqText", "GoldRewText", "SilverRewText", "BronzeRewText", "CostRewText" }) {
			Set (panel, text, Make<Text> (text, Make<GAui> (text + "Parent", panel)));
		}
		// ModeTitle hangs directly under the panel, so it has no GAui parent of its own.
		panel.ModeTitle = Make<Text> ("ModeTitle", panel);
		panel.barraoro = new GameObject ("barraoro");
		panel.barraplata = new GameObject ("barraplata");
		panel.barrabronce = new GameObject ("barrabronce");
		// PrepareLevelToLoad saves this map's position, which the Play test reads back from
		// MapPosY.
		panel.SaverMap = Make<ScrollMapPosition> ("Map");
		return panel;
	}

	[Fact]
	public void DetailsShowTheChosenLevel () {
		// Mode 9 is a countdown mode, so only the gold bar is expected to stay on.
		LevelDetails panel = Panel (9);
		panel.ReciveUpdateData ();
		Assert.Equal ("CountDown", panel.ModeTitle.text);
		Assert.Equal ("Best: 120", panel.BestScore.text);
		Assert.Equal (new[] { "300", "200", "100", "30", "20", "10" }, new[] { panel.GoldReqText.text, panel.SilverReqText.text, panel.BronzeReqText.text, panel.GoldRewText.text, panel.SilverRewText.text, panel.BronzeRewText.text });
		Assert.False (panel.barraplata.activeSelf);
		Assert.False (panel.barrabronce.activeSelf);
		Assert.True (panel.barraoro.activeSelf);
		Assert.True (panel.BestScore.GetComponentInParent<GAui> ().movedIn);
		Assert.True (panel.BronzeRewText.GetComponentInParent<GAui> ().movedIn);
		Assert.True (panel.GetComponent<GAui> ().movedIn);

		// Changing the mode through the scene and refilling shows that the panel reads the current
		// values on each call: mode 0 turns the silver and bronze bars back on.
		GameObject.Find ("LevelData").GetComponent<LevelData> ().SelectedGameMode = 0;
		panel.ReciveUpdateData ();
		Assert.True (panel.barraplata.activeSelf);
		Assert.True (panel.barrabronce.activeSelf);
	}

	[Fact]
	public void EachModeHasItsTitleAndCountdownModesShowOnlyTheGoldBar () {
		// The titles are indexed by mode from 0 to 16. Modes 4 and 10 share a title, as do 11, 13,
		// 14 and 15, and mode 6 expects null, meaning the title is left unset.
		string[] titles = { "Simple", "Penalti", "Time Challange", "Hit the Pole", "Bull's-eye", "Box TakeDown", null, "Rotatory Roulette", "Lateral Displacement", "CountDown", "Bull's-eye", "Fusion", "Vertical", "Fusion", "Fusion", "Fusion", "Cricket" };
		for (int mode = 0; mode < titles.Length; mode++) {
			Engine.Clear ();
			// A fresh panel on each pass keeps one mode's title from carrying into the next, which
			// matters for mode 6.
			LevelDetails panel = Panel (mode);
			panel.ReciveUpdateData ();
			Assert.Equal (titles [mode], panel.ModeTitle.text);
			// Countdown modes are 9, 13 and 14, and only they hide the silver and bronze bars.
			bool countdown = mode == 9 || mode == 13 || mode == 14;
			Assert.Equal (!countdown, panel.barraplata.activeSelf);
			Assert.Equal (!countdown, panel.barrabronce.activeSelf);
		}
	}

	static LevelLoader LoadingScreen () {
		LevelLoader loader = Make<LevelLoader> ("LoadingScreen");
		loader.LoadingScreen = new GameObject ("LoadingPanel");
		// The panel is parented under the loader and starts hidden, so LoadMyLevel showing it can
		// be seen in activeSelf.
		loader.LoadingScreen.transform.SetParent (loader.transform);
		loader.LoadingScreen.SetActive (false);
		loader.LoadingBar = Make<Image> ("LoadingBar", loader);
		return loader;
	}

	[Fact]
	public void PlayTakesTheCostAndLoadsTheLevelAfterTheMenuMovesOut () {
		// The cost of 2 makes the expected 3 lives: the player starts this test with 5 and Play
		// takes 2.
		LevelDetails panel = Panel (0, 2);
		LevelLoader loader = LoadingScreen ();
		// The y of -340 is the value SaveLastPos is expected to store under MapPosY.
		panel.SaverMap.transform.localPosition = new Vector3 (0, -340, 0);
		panel.ReciveUpdateData ();
		panel.PrepareLevelToLoad ();
		Assert.False (panel.GetComponent<GAui> ().movedIn);
		Assert.False (panel.GoldRewText.GetComponentInParent<GAui> ().movedIn);
		Assert.Equal (-340f, PlayerPrefs.GetFloat ("MapPosY"));
		Assert.Equal (3, DataSaveManager.lives);
		// Three frames are not enough for the loading screen; it appears on the fourth.
		Frames (3);
		Assert.False (loader.LoadingScreen.activeSelf);
		Frames (1);
		Assert.True (loader.LoadingScreen.activeSelf);
	}

	[Fact]
	public void WithoutEnoughLivesTheCheckpointOffersLivesAndAFreeLevelStillPlays () {
		// With 0 lives and a cost of 1 the player cannot pay, so Play is expected to show the
		// checkpoint's lives panel and load nothing.
		DataSaveManager.lives = 0;
		LevelDetails panel = Panel (0, 1);
		LevelLoader loader = LoadingScreen ();
		CheckPointScript checkpoint = Make<CheckPointScript> ("CheckPoint (13)");
		checkpoint.ResetLives = new GameObject ("ResetLives");
		// The lives panel starts hidden, so its activation after Play shows that the checkpoint
		// was asked to offer lives.
		checkpoint.ResetLives.SetActive (false);
		panel.ReciveUpdateData ();
		panel.PrepareLevelToLoad ();
		Frames (4);
		Assert.True (checkpoint.ResetLives.activeSelf);
		Assert.False (loader.LoadingScreen.activeSelf);
		Assert.Equal (0, DataSaveManager.lives);

		// A cost of 0 lets the level load even with 0 lives.
		GameObject.Find ("LevelData").GetComponent<LevelData> ().Cost = 0;
		panel.ReciveUpdateData ();
		panel.PrepareLevelToLoad ();
		Frames (4);
		Assert.True (loader.LoadingScreen.activeSelf);
	}

	[Fact]
	public void CloseMovesEveryPartOut () {
		LevelDetails panel = Panel (0);
		panel.ReciveUpdateData ();
		// One part is moved in by hand first, so CloseWindow must move out parts that are in.
		panel.CostRewText.GetComponentInParent<GAui> ().MoveIn ();
		panel.CloseWindow ();
		foreach (GAui gaui in new[] { panel.GetComponent<GAui> (), panel.BestScore.GetComponentInParent<GAui> (), panel.SilverReqText.GetComponentInParent<GAui> (), panel.CostRewText.GetComponentInParent<GAui> () }) {
			Assert.False (gaui.movedIn);
		}
	}

	[Fact]
	public void LoadingFillsTheBarAndKeepsTheLoaderAndTheLevelData () {
		LevelDetails panel = Panel (0);
		LevelLoader loader = LoadingScreen ();
		Frames (1);
		// Time.timeScale is set to 0 to check that LoadMyLevel restores it to 1.
		Time.timeScale = 0f;
		loader.LoadMyLevel ("Level1");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (loader.LoadingScreen.activeSelf);
		float[] fills = new float[3];
		for (int i = 0; i < 3; i++) {
			Frames (1);
			fills [i] = loader.LoadingBar.fillAmount;
		}
		// The bar fills by a third each frame (1/3, 2/3, then 1), within 0.001, and LoadDone turns
		// true only on the frame after it is full.
		Assert.Equal (new[] { 1f / 3, 2f / 3, 1f }, fills, (a, b) => System.Math.Abs (a - b) < 0.001f);
		Assert.False (loader.LoadDone);
		Frames (1);
		Assert.True (loader.LoadDone);
		Assert.Equal ("Level1", UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name);
		// LevelData and the loader outlive the scene change while the panel and the map do not, so
		// the level scene can still read the chosen level.
		Assert.NotNull (GameObject.Find ("LevelData"));
		Assert.NotNull (GameObject.Find ("LoadingScreen"));
		Assert.Null (GameObject.Find ("LevelDetails"));
		Assert.Null (GameObject.Find ("Map"));
	}

	[Fact]
	public void TheMapComesBackWhereItWasLeft () {
		ScrollMapPosition map = Make<ScrollMapPosition> ("Map");
		// With nothing saved yet, Start leaves the map at -800.
		map.transform.localPosition = new Vector3 (0, -800, 0);
		Frames (1);
		Assert.Equal (-800f, map.transform.localPosition.y);
		map.SaveLastPos ();

		// The second map starts at the origin, and its Start moves it to the saved (0, -800).
		ScrollMapPosition home = Make<ScrollMapPosition> ("Map");
		Frames (1);
		Assert.Equal (new Vector3 (0, -800, 0), home.transform.localPosition);
	}

	[Fact]
	public void SavedDataIsReadBackAndANewPlayerStartsWithFiveLives () {
		// The nonzero values show that Awake overwrites them with a new player's defaults when
		// nothing is saved: 5 lives, and 0 for everything else.
		DataSaveManager.lives = DataSaveManager.coins = 9;
		DataSaveManager.AdsOff = true;
		Make<DataSaveManager> ("DataSaveManager");
		Assert.Equal (5, DataSaveManager.lives);
		Assert.Equal (new[] { 0, 0, 0 }, DataSaveManager.UpgradeLevel);
		Assert.Equal (0, DataSaveManager.coins + DataSaveManager.superShots);
		Assert.False (DataSaveManager.AdsOff);

		DataSaveManager.lives = 2;
		DataSaveManager.coins = 150;
		DataSaveManager.superShots = 3;
		DataSaveManager.AdsOff = true;
		DataSaveManager.UpgradeLevel = new[] { 1, 2, 3 };
		DataSaveManager.SaveData ();
		// The fields are zeroed before the second Awake so the asserted values can only come from
		// the saved prefs.
		DataSaveManager.lives = DataSaveManager.coins = DataSaveManager.superShots = 0;
		DataSaveManager.AdsOff = false;
		DataSaveManager.UpgradeLevel = new int[3];
		Make<DataSaveManager> ("DataSaveManager");
		Assert.Equal (new[] { 2, 150, 3 }, new[] { DataSaveManager.lives, DataSaveManager.coins, DataSaveManager.superShots });
		Assert.True (DataSaveManager.AdsOff);
		Assert.Equal (new[] { 1, 2, 3 }, DataSaveManager.UpgradeLevel);
	}
}

// The example host: it plays the engine's part (the scenes' objects, the frames, the physics' trigger)
// and the player's (opening a level's details, tapping Play) for one level and one shot.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {

	static T Add<T> (string name, Transform parent = null) where T : Component {
		GameObject gameObject = new GameObject (name);
		gameObject.transform.SetParent (parent);
		return gameObject.AddComponent<T> ();
	}

	static void Main () {
		// The home scene, with the values its inspector holds.
		Add<DataSaveManager> ("DataSaveManager");
		LevelData level = Add<LevelData> ("LevelData");
		level.SelectedGameMode = 4;
		level.LevelInt = 3;
		level.Cost = 1;
		level.Best = 12;
		level.GoldReq = 30;
		level.SilverReq = 20;
		level.BronzeReq = 10;
		level.GoldRew = 15;
		level.SilverRew = 10;
		level.BronzeRew = 5;
		level.checkpointnumber = 1;
		LevelDetails details = Add<LevelDetails> ("LevelDetails");
		details.gameObject.AddComponent<GAui> ();
		details.ModeTitle = Add<Text> ("ModeTitle", details.transform);
		details.BestScore = Add<Text> ("BestScore", Add<GAui> ("Best", details.transform).transform);
		details.GoldReqText = Add<Text> ("GoldReqText", Add<GAui> ("GoldReq", details.transform).transform);
		details.SilverReqText = Add<Text> ("SilverReqText", Add<GAui> ("SilverReq", details.transform).transform);
		details.BronzeReqText = Add<Text> ("BronzeReqText", Add<GAui> ("BronzeReq", details.transform).transform);
		details.GoldRewText = Add<Text> ("GoldRewText", Add<GAui> ("GoldRew", details.transform).transform);
		details.SilverRewText = Add<Text> ("SilverRewText", Add<GAui> ("SilverRew", details.transform).transform);
		details.BronzeRewText = Add<Text> ("BronzeRewText", Add<GAui> ("BronzeRew", details.transform).transform);
		details.CostRewText = Add<Text> ("CostRewText", Add<GAui> ("CostRew", details.transform).transform);
		details.barraoro = new GameObject ("barraoro");
		details.barraplata = new GameObject ("barraplata");
		details.barrabronce = new GameObject ("barrabronce");
		details.SaverMap = Add<ScrollMapPosition> ("Map");
		LevelLoader loader = Add<LevelLoader> ("LoadingScreen");
		loader.LoadingScreen = new GameObject ("LoadingPanel");
		loader.LoadingScreen.transform.SetParent (loader.transform);
		loader.LoadingScreen.SetActive (false);
		loader.LoadingBar = Add<Image> ("LoadingBar", loader.LoadingScreen.transform);
		Engine.Frame (0.1f);

		// The player opens the level's details on the map and taps Play.
		int livesBefore = DataSaveManager.lives;
		details.ReciveUpdateData ();
		details.PrepareLevelToLoad ();
		while (!loader.LoadDone) {
			Engine.Frame (0.1f);
		}

		// Level1: the ball, its score texts and hit effect, and a target worth 10 points.
		colliders ball = Add<colliders> ("Ball");
		ball.gameObject.AddComponent<Rigidbody> ().velocity = new Vector3 (0, 4, 20);
		ball.balon = ball.gameObject;
		ball.textoscore = Add<Text> ("Score").gameObject;
		ball.texto50 = new GameObject ("50");
		ball.textodiana = new GameObject ("Diana");
		ball.negro = new GameObject ("Negro");
		ball.texto2x = new GameObject ("2x");
		ball.texto3x = new GameObject ("3x");
		ball.particles = Add<ParticleSystem> ("HitEffect");
		ball.particlex2 = Add<ParticleSystem> ("CentreEffect");
		Collider target = Add<Collider> ("Target");
		target.gameObject.tag = "10";
		Engine.Frame (0.1f);

		// The physics reports the ball entering the target.
		ball.OnTriggerEnter (target);
		Engine.Frame (0.1f);

		Console.WriteLine ("Mode: " + details.ModeTitle.text);
		Console.WriteLine ("Lives: " + livesBefore + " before, " + DataSaveManager.lives + " after");
		Console.WriteLine ("Loading bar: " + loader.LoadingBar.fillAmount);
		Console.WriteLine ("Loaded scene: " + SceneManager.GetActiveScene ().name);
		Console.WriteLine ("Score: " + LevelManager.totalGoals + " (" + ball.textoscore.GetComponent<Text> ().text + ")");
	}
}

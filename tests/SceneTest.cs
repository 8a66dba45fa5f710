using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts on an empty scene with the scripts' static state cleared, and builds its objects
// as the editor would.
public class SceneTest {

	public SceneTest () {
		Engine.Clear ();
		DataSaveManager.lives = 5;
		DataSaveManager.coins = 0;
		DataSaveManager.superShots = 0;
		DataSaveManager.AdsOff = false;
		DataSaveManager.UpgradeLevel = new int[3];
		LevelManager.totalGoals = 0;
		LevelManager.puntosaEliminar = 0;
		colliders.toco = false;
		FreeFireBalls.TimesCameHome = 0;
		AdColony.zones.Clear ();
	}

	// An object with the component T under the parent; an inactive one wakes when it is first shown,
	// after its fields are set.
	protected static T Make<T> (string name, Component parent = null, bool active = true) where T : Component {
		GameObject gameObject = new GameObject (name);
		if (parent != null) {
			gameObject.transform.SetParent (parent.transform);
		}
		gameObject.SetActive (active);
		return gameObject.AddComponent<T> ();
	}

	// Sets a field the inspector would set, private [SerializeField] ones included.
	protected static void Set (object target, string field, object value) {
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
	}

	protected static void Frames (int count, float seconds = 0.25f) {
		for (int i = 0; i < count; i++) {
			Engine.Frame (seconds);
		}
	}

	// What the scripts log while the action runs.
	protected static string Log (Action action) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return log.ToString ();
	}
}

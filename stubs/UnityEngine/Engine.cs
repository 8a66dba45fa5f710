// Stand-in for the Unity engine: the player loop. A host (a test, the example) calls Frame to run one
// frame, DrawGizmos to draw the scene's gizmos and Clear to empty the scene between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Engine {

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public float wakeTime;
			public int frame;
		}

		class Timer {
			public MonoBehaviour owner;
			public string method;
			public float next, rate;
		}

		internal static readonly List<GameObject> scene = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>> ();
		static AsyncOperation loading;
		static string loadingScene;
		static int frameCount;

		/// <summary>
		/// Runs one frame of the given length: the scene load, Start, FixedUpdate, Update, InvokeRepeating
		/// timers, coroutines, then end of frame and the destroys that are due.
		/// </summary>
		public static void Frame (float seconds) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			if (loading != null) {
				Load ();
			}
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (!behaviour.started && Running (behaviour)) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			// FixedUpdate runs exactly once a frame here, whatever the frame's length, unlike
			// Unity, which runs it zero or more times at its fixed timestep.
			Broadcast ("FixedUpdate");
			Broadcast ("Update");
			foreach (Timer timer in timers.ToList ()) {
				while (Alive (timer.owner) && Time.time >= timer.next) {
					timer.next += timer.rate;
					Send (timer.owner, timer.method);
				}
			}
			// A routine that yields any other object, such as an int or a nested coroutine, is
			// never resumed in this stub, unlike Unity, which waits one frame or for the nested
			// coroutine.
			Resume (r => r.wait == null ? r.frame < frameCount : r.wait is WaitForSeconds && Time.time >= r.wakeTime);
			Resume (r => r.wait is WaitForEndOfFrame);
			foreach (KeyValuePair<GameObject, float> due in destroys.ToList ()) {
				if (Time.time >= due.Value) {
					destroys.Remove (due);
					DestroyNow (due.Key);
				}
			}
		}

		public static void DrawGizmos () {
			Broadcast ("OnDrawGizmos");
		}

		/// <summary>
		/// Empties the scene, the prefs, the timers and the time scale.
		/// </summary>
		public static void Clear () {
			scene.Clear ();
			routines.Clear ();
			timers.Clear ();
			destroys.Clear ();
			loading = null;
			Time.time = 0f;
			Time.timeScale = 1f;
			PlayerPrefs.DeleteAll ();
		}

		static List<MonoBehaviour> Behaviours () {
			return scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static bool Alive (MonoBehaviour behaviour) {
			return !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		static bool Running (MonoBehaviour behaviour) {
			return behaviour.awoken && behaviour.enabled && Alive (behaviour);
		}

		static void Broadcast (string message) {
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (Running (behaviour)) {
					Send (behaviour, message);
				}
			}
		}

		/// <summary>
		/// Calls the script's own method of that name, public or private, if it has one; an
		/// IEnumerator it returns runs as a coroutine.
		/// </summary>
		static void Send (MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				IEnumerator routine = method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
				if (routine != null) {
					StartCoroutine (behaviour, routine);
				}
			}
		}

		internal static void Awaken (GameObject gameObject) {
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Send (behaviour, "Awake");
				}
			}
			foreach (Transform child in gameObject.transform) {
				if (child.gameObject.activeSelf) {
					Awaken (child.gameObject);
				}
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Step (routine);
		}

		internal static void StopCoroutines (MonoBehaviour owner) {
			routines.RemoveAll (r => r.owner == owner);
		}

		static void Resume (Func<Routine, bool> due) {
			foreach (Routine routine in routines.ToList ()) {
				if (routines.Contains (routine) && due (routine)) {
					Step (routine);
				}
			}
		}

		static void Step (Routine routine) {
			if (!Alive (routine.owner) || !routine.body.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			routine.wait = routine.body.Current;
			routine.frame = frameCount;
			if (routine.wait is WaitForSeconds) {
				routine.wakeTime = Time.time + ((WaitForSeconds)routine.wait).seconds;
			}
		}

		internal static void InvokeRepeating (MonoBehaviour owner, string method, float time, float rate) {
			timers.Add (new Timer { owner = owner, method = method, next = Time.time + time, rate = rate });
		}

		internal static void Destroy (GameObject gameObject, float delay) {
			destroys.Add (new KeyValuePair<GameObject, float> (gameObject, Time.time + delay));
		}

		static void DestroyNow (GameObject gameObject) {
			if (gameObject.destroyed) {
				return;
			}
			foreach (Transform child in gameObject.transform) {
				DestroyNow (child.gameObject);
			}
			gameObject.destroyed = true;
			scene.Remove (gameObject);
			gameObject.transform.SetParent (null);
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour> ()) {
				if (behaviour.awoken) {
					Send (behaviour, "OnDestroy");
				}
			}
			routines.RemoveAll (r => r.owner.gameObject == gameObject);
			timers.RemoveAll (t => t.owner.gameObject == gameObject);
		}

		/// <summary>
		/// Builds the copy inactive, so that its scripts wake only once their fields are copied.
		/// </summary>
		internal static GameObject Copy (GameObject original, Transform parent) {
			// A copy given a parent keeps the plain name in this stub, unlike Unity's Instantiate,
			// which appends "(Clone)" either way.
			GameObject copy = new GameObject (parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.activeSelf = false;
			copy.transform.SetParent (parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components.Where (c => !(c is Transform))) {
				Component added = copy.AddComponent (component.GetType ());
				for (Type type = component.GetType (); type != typeof(Object); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (!field.IsDefined (typeof(NonSerializedAttribute), false)) {
							// Every field not marked NonSerialized is copied, private unserialized
							// ones included, and references still point at the original's objects,
							// unlike Unity, which copies serialized fields and remaps references
							// within the copied hierarchy.
							field.SetValue (added, field.GetValue (component));
						}
					}
				}
			}
			foreach (Transform child in original.transform) {
				Copy (child.gameObject, copy.transform);
			}
			copy.SetActive (original.activeSelf);
			return copy;
		}

		internal static AsyncOperation LoadLevelAsync (string name) {
			loading = new AsyncOperation ();
			loadingScene = name;
			return loading;
		}

		/// <summary>
		/// Progress rises by 0.3 a frame up to 0.9; the frame after, the new scene is activated:
		/// every root object not kept by DontDestroyOnLoad is destroyed.
		/// </summary>
		static void Load () {
			if (loading.progress < 0.9f) {
				loading.progress = Math.Min (0.9f, loading.progress + 0.3f);
				return;
			}
			foreach (GameObject gameObject in scene.Where (o => o.transform.parent == null && !o.dontDestroyOnLoad).ToList ()) {
				DestroyNow (gameObject);
			}
			SceneManager.active = new Scene { name = loadingScene };
			loading.isDone = true;
			loading = null;
		}
	}
}

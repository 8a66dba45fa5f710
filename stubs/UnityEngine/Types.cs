// Stand-in for the Unity engine: values, time, prefs, resources, logging and the plain components.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}

	public static class Random {
		static readonly System.Random generator = new System.Random ();

		/// <summary>
		/// The maximum is left out.
		/// </summary>
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogWarning (object message) {
			Console.WriteLine ("Warning: " + message);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static int GetInt (string key, int defaultValue = 0) { return values.ContainsKey (key) ? (int)values [key] : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static float GetFloat (string key, float defaultValue = 0f) { return values.ContainsKey (key) ? (float)values [key] : defaultValue; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
		/// <summary>
		/// Does nothing here, while Unity's Save writes the values to disk.
		/// </summary>
		public static void Save () { }
	}

	public static class Resources {
		/// <summary>
		/// A Texture named after the file Resources/path.* beside the built assembly, else null.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (systemTypeInstance != typeof(Texture) || !Directory.Exists (Path.GetDirectoryName (file))) {
				return null;
			}
			foreach (string found in Directory.GetFiles (Path.GetDirectoryName (file), Path.GetFileName (file) + ".*")) {
				return new Texture { name = Path.GetFileNameWithoutExtension (found) };
			}
			return null;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Application {
		public static AsyncOperation LoadLevelAsync (string name) {
			return Engine.LoadLevelAsync (name);
		}
	}

	public class AsyncOperation {
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public enum RigidbodyConstraints {
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public RigidbodyConstraints constraints;
		public bool isKinematic;
	}

	public class Collider : Component {
	}

	public class ParticleSystem : Component {
	}

	public class SkinnedMeshRenderer : Component {
		public bool enabled = true;
	}

	public class Animator : Behaviour {
		public string state;

		/// <summary>
		/// Only the state name is recorded; nothing plays, unlike Unity's Animator.
		/// </summary>
		public void Play (string stateName, int layer, float normalizedTime) {
			state = stateName;
		}
	}

	/// <summary>
	/// An orthographic camera: a world point maps to pixelsPerUnit pixels a unit from the camera's
	/// position, its depth kept as the distance along z.
	/// </summary>
	public class Camera : Behaviour {
		public float pixelsPerUnit = 100f;

		public static Camera main {
			get {
				// Whether the Camera component is enabled is ignored here; Unity's Camera.main
				// returns only an enabled camera.
				GameObject tagged = Engine.scene.Find (o => o.tag == "MainCamera" && o.activeInHierarchy);
				return tagged == null ? null : tagged.GetComponent<Camera> ();
			}
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 local = position - transform.position;
			return new Vector3 (local.x * pixelsPerUnit, local.y * pixelsPerUnit, local.z);
		}
	}

	public static class Gizmos {
		public static void DrawSphere (Vector3 center, float radius) {
			// Writes a line to the log instead of drawing, unlike Unity; MatchTests looks for this
			// line.
			Debug.Log ("Gizmos.DrawSphere " + center + " radius " + radius);
		}
	}
}

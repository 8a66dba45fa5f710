// Stand-in for the Unity engine: the scene's objects, their components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// The argument is cast to GameObject, so passing a component throws here, where Unity's
		/// Destroy would remove just that component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) {
			Engine.Destroy ((GameObject)obj, t);
		}

		/// <summary>
		/// The argument is also cast to GameObject, so a component throws in this stub, while Unity
		/// applies the call to the component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).dontDestroyOnLoad = true;
		}

		/// <summary>
		/// Copies the object with its children and its components' field values; for a component,
		/// returns the copy's component of the same type.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			Component component = original as Component;
			GameObject copy = Engine.Copy (component != null ? component.gameObject : original as GameObject, null);
			return (T)(component != null ? copy.GetComponent (component.GetType ()) : (Object)copy);
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			T copy = Instantiate (original);
			Transform transform = copy is GameObject ? (copy as GameObject).transform : (copy as Component).transform;
			transform.position = position;
			transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object {
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public T GetComponent<T> () {
			return owner.GetComponent<T> ();
		}

		public T GetComponentInParent<T> () {
			return owner.GetComponentInParent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return owner.GetComponentInChildren<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		public void StopAllCoroutines () {
			Engine.StopCoroutines (this);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.InvokeRepeating (this, methodName, time, repeatRate);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool dontDestroyOnLoad, destroyed;
		/// <summary>
		/// Any string is accepted here, unlike Unity, which throws when a tag that is not defined
		/// in the project is set; the tests rely on tags such as "10" and "centro".
		/// </summary>
		public string tag = "Untagged";

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = new Transform { owner = this };
			components.Add (transform);
			Engine.scene.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// An object that becomes active in the hierarchy wakes its scripts that have not woken yet.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
			if (activeInHierarchy) {
				Engine.Awaken (this);
			}
		}

		public static GameObject Find (string name) {
			return Engine.scene.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		internal Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.owner = this;
			components.Add (component);
			if (activeInHierarchy) {
				Engine.Awaken (this);
			}
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		internal Component GetComponent (Type type) {
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T component = t.gameObject.GetComponent<T> ();
				if (component != null) {
					return component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Inactive children are searched too, unlike Unity's default, which returns only
		/// components on active objects.
		/// </summary>
		public T GetComponentInChildren<T> () {
			T component = GetComponent<T> ();
			foreach (Transform child in transform) {
				if (component != null) {
					break;
				}
				component = child.gameObject.GetComponentInChildren<T> ();
			}
			return component;
		}
	}

	/// <summary>
	/// Positions follow the parent by translation alone; rotation and scale are kept as set.
	/// </summary>
	public class Transform : Component, IEnumerable {
		[NonSerialized] internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent { get; private set; }

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Keeps the world position, as Unity's SetParent does by default.
		/// </summary>
		public void SetParent (Transform newParent) {
			Vector3 world = position;
			if (parent != null) {
				parent.children.Remove (this);
			}
			parent = newParent;
			if (parent != null) {
				parent.children.Add (this);
			}
			position = world;
		}

		public IEnumerator GetEnumerator () {
			return children.ToList ().GetEnumerator ();
		}
	}
}

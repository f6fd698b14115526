// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, behaviours and
// transforms with parents. Objects the absent scene file would hold are made on first lookup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return IsNull (a) || IsNull (b) ? IsNull (a) && IsNull (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull (o); }
		public override bool Equals (object other) { return other is Object ? this == (Object) other : other == null && IsNull (this); }
		public override int GetHashCode () { return base.GetHashCode (); }

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj) { Engine.destroyQueue.Add (obj); }

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.keptOnLoad = true;
		}

		// Assets only: the copy is a new object with the same contents.
		public static Object Instantiate (Object original) { return (Object) original.MemberwiseClone (); }

		public override string ToString () { return name + " (" + GetType ().Name + ")"; }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;
		// Made on lookup, standing in for an object the scene file holds.
		internal bool fromScene;
		bool active = true;

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
			AddComponent (typeof (Transform));
		}

		public Transform transform { get { return (Transform) components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component { return (T) AddComponent (typeof (T)); }
		public Component AddComponent (string className) { return AddComponent (Engine.FindType (className)); }

		Component AddComponent (Type type) {
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			component.Added ();
			Engine.Call (component, "Awake");
			return component;
		}

		// On scene objects a missing component is added, as the scene file would have it.
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T) c;
			if (!fromScene) return null;
			Type type = typeof (T) == typeof (Renderer) ? typeof (SpriteRenderer) : typeof (T) == typeof (Collider2D) ? typeof (BoxCollider2D) : typeof (T);
			return (T) AddComponent (type);
		}

		// The components of that type on this object and its active children, none added.
		public Component[] GetComponentsInChildren (Type type) {
			IEnumerable<Component> own = activeInHierarchy ? components.Where (c => type.IsInstanceOfType (c) && !c.destroyed) : new Component[0];
			return own.Concat (transform.children.SelectMany (t => t.gameObject.GetComponentsInChildren (type))).ToArray ();
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		// The active object of that name; a new scene object when none of that name exists;
		// null when one exists but is inactive.
		public static GameObject Find (string name) {
			List<GameObject> named = Engine.objects.Where (o => !o.destroyed && o.name == name).ToList ();
			if (named.Count == 0) return new GameObject (name) { fromScene = true };
			return named.FirstOrDefault (o => o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		internal virtual void Added () { }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal readonly List<IEnumerator> coroutines = new List<IEnumerator> ();

		// Runs to the first yield now; the rest resumes frame by frame.
		public Coroutine StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) coroutines.Add (routine);
			return new Coroutine ();
		}
	}

	public class Coroutine { }

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				// Keeps the world position, as Unity does.
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}

		internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); } }

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale (parent.lossyScale, localPosition); }
			set {
				if (parent == null) { localPosition = value; return; }
				Vector3 local = Quaternion.Inverse (parent.rotation) * (value - parent.position);
				Vector3 scale = parent.lossyScale;
				localPosition = new Vector3 (local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler (value); }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle); }

		// A direct child of that name; a new scene object as that child when none exists.
		public Transform Find (string name) {
			foreach (Transform child in children)
				if (!child.gameObject.destroyed && child.gameObject.name == name) return child;
			GameObject made = new GameObject (name) { fromScene = true };
			made.transform.parentTransform = this;
			children.Add (made.transform);
			return made.transform;
		}
		public Transform FindChild (string name) { return Find (name); }

		// The position of a world point seen from this transform, for the bounds of its renderer.
		internal Vector3 TransformPoint (Vector3 local) { return position + rotation * Vector3.Scale (lossyScale, local); }
	}
}

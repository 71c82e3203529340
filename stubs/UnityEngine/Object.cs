// Stands in for the Unity engine: objects, game objects, components and transforms, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal virtual bool gone => false;

		static bool dead(Object o) => o is null || o.gone;
		public static bool operator ==(Object a, Object b) => dead(a) ? dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !dead(o);
		public override bool Equals(object o) => o is Object x && this == x;
		public override int GetHashCode() => base.GetHashCode();

		// Clones the original's game object with its components; the clone's transform takes the given place.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject from = original as GameObject ?? (original as Component).gameObject;
			GameObject clone = new GameObject(from.name + "(Clone)") { tag = from.tag, layer = from.layer };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Only the object's own components are copied, shallowly, and its children are not,
			// whereas Unity clones the whole hierarchy.
			foreach (Component c in from.components.Skip(1))
				clone.add(c.copy());
			return original is GameObject ? clone as T : clone.components[from.components.IndexOf(original as Component)] as T;
		}

		public static T[] FindObjectsOfType<T>() => Engine.all<T>().ToArray();

		// The object and its children go at the end of the frame.
		public static void Destroy(GameObject obj) {
			// Only a whole game object can be destroyed here; Unity's Destroy also takes a
			// component or other object.
			Engine.destroyed.Add(obj);
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		internal override bool gone => destroyed;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			add(c);
			if (c is TextMesh && !GetComponent<MeshRenderer>())
				AddComponent<MeshRenderer>();
			return c;
		}

		internal void add(Component c) {
			c.gameObject = this;
			components.Add(c);
			Engine.send(c, "Awake");
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// The whole name must match; Unity's Find also reads a name with slashes as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => all.FirstOrDefault(g => !g.destroyed && g.name == name);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal override bool gone => gameObject.destroyed;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		internal Component copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Debug.Log(message);
		}

		// Runs the named IEnumerator method to its first yield now, then one step a frame.
		public void StartCoroutine(string methodName, object value) {
			Engine.start(this, (IEnumerator)Engine.send(this, methodName, value));
		}
	}

	// Positions are moved by translation only: a child's position is its parent's plus its localPosition.
	public class Transform : Component, IEnumerable {
		Transform up;
		readonly List<Transform> children = new List<Transform>();
		Vector3 euler;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get => up ? up.position + localPosition : localPosition;
			set => localPosition = up ? value - up.position : value;
		}

		public Transform parent {
			get => up;
			set {
				Vector3 p = position;
				up?.children.Remove(this);
				up = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Vector3 eulerAngles {
			get => euler;
			set {
				euler = value;
				rotation = Quaternion.Euler(value);
			}
		}

		public IEnumerator GetEnumerator() => children.Where(c => c).ToList().GetEnumerator();
	}
}

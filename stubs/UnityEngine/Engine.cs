// Stands in for the Unity engine: the frame loop, time, mouse input, saved settings, scene loading and the log.
// Engine is the host's side: its numbered scene list (Unity's build settings) and Frame(), which runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static int load = -1;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(MonoBehaviour owner, IEnumerator steps, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject pressed;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static IEnumerable<T> all<T>() => GameObject.all.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<T>()).ToList();

		// Calls the named method, private or public, where the target has one, as Unity sends its messages.
		internal static object send(object target, string message, params object[] args) {
			(Type, string) key = (target.GetType(), message);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		static void sendAll(GameObject g, string message, params object[] args) {
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled)
					send(b, message, args);
		}

		static void each(string message) {
			foreach (MonoBehaviour b in all<MonoBehaviour>())
				if (b.enabled && started.Contains(b))
					send(b, message);
		}

		internal static void start(MonoBehaviour owner, IEnumerator steps) {
			if (steps.MoveNext())
				coroutines.Add((owner, steps, Time.frameCount));
		}

		static void kill(GameObject g) {
			g.destroyed = true;
			foreach (Transform child in g.transform)
				kill(child.gameObject);
		}

		public static void Frame() {
			foreach (MonoBehaviour b in all<MonoBehaviour>())
				if (b.enabled && started.Add(b))
					send(b, "Start");
			// FixedUpdate runs once a frame here, where Unity runs it on its own fixed time step,
			// which can be zero or several times a frame.
			each("FixedUpdate");
			foreach (SpringJoint2D joint in all<SpringJoint2D>())
				joint.step();

			List<Collider> colliders = all<Collider>().Where(c => c.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			// Any two overlapping enabled colliders on different objects get the trigger messages,
			// where Unity needs a trigger collider and a rigidbody in the pair.
			foreach ((Collider a, Collider b) in now.Concat(touching.Where(p => p.Item1 && p.Item2 && !now.Contains(p))).ToList()) {
				string message = !now.Contains((a, b)) ? "OnTriggerExit" : touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				sendAll(a.gameObject, message, b);
				sendAll(b.gameObject, message, a);
			}
			touching = now;

			// Only OnMouseDown and OnMouseDrag are sent, and only to 3D colliders hit from the
			// main camera; Unity also sends OnMouseUp and OnMouseEnter and hits 2D colliders too.
			if (Input.GetMouseButtonDown(0)) {
				Camera cam = Camera.main;
				pressed = cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, Mathf.Infinity) ? hit.collider.gameObject : null;
				if (pressed)
					sendAll(pressed, "OnMouseDown");
			} else if (Input.GetMouseButton(0) && pressed) {
				sendAll(pressed, "OnMouseDrag");
			}

			each("Update");
			// Each coroutine takes one step a frame whatever it yields, so a WaitForSeconds lasts
			// a single frame, unlike Unity.
			foreach ((MonoBehaviour owner, IEnumerator steps, int frame) c in coroutines.ToList())
				if (c.frame != Time.frameCount && !(c.owner && c.steps.MoveNext()))
					coroutines.Remove(c);

			foreach (GameObject g in destroyed)
				kill(g);
			destroyed.Clear();
			if (load >= 0) {
				foreach (GameObject g in GameObject.all)
					g.destroyed = true;
				started.Clear();
				coroutines.Clear();
				touching.Clear();
				Application.loadedLevelName = scenes[load].name;
				Action build = scenes[load].build;
				load = -1;
				build();
			}
			GameObject.all.RemoveAll(g => g.destroyed);
			Input.was = Input.held;
			Time.frameCount++;
		}
	}

	// Each frame is 1/30 s, the rate the game asks for; time follows the frames, not the wall clock.
	public static class Time {
		public static int frameCount { get; internal set; }
		public static float deltaTime => 1f / 30;
		public static float realtimeSinceStartup => frameCount / 30f;
	}

	// The host sets the mouse: where it is, and whether the left button is held.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool held;
		internal static bool was;
		/// <summary>
		/// Only the left button (0) is modelled; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && held && !was;
		public static bool GetMouseButton(int button) => button == 0 && held;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	// A level loads at the end of the frame, replacing all objects with that scene of the host's list.
	public static class Application {
		public static string loadedLevelName = "";
		public static int targetFrameRate = -1;

		public static void LoadLevel(int index) {
			Engine.load = index;
		}

		public static void LoadLevel(string name) {
			int index = Engine.scenes.FindIndex(s => s.name == name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded");
			else
				LoadLevel(index);
		}
	}

	public static class SystemInfo {
		public static string deviceModel = "stand-in";
	}

	public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen {
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

// Plain stand-in for the Unity engine's objects and its loop: not Unity, only what src/ and the
// example call. The loop runs Awake, Start, Update and the pending Invoke calls on a clock of its
// own; there is no physics and no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The loop that Unity runs and the start drives: the scene's objects, the clock and the
	/// pending Invoke calls.
	/// </summary>
	public static class Engine {

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static double clock;
		public const float frame = 0.02f;
		static readonly List<(double due, long order, MonoBehaviour target, string method, float rate)> pending = new();
		static readonly HashSet<Component> awoken = new HashSet<Component>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static long order;

		/// <summary>
		/// Drops the scene, as Unity does when it loads another level.
		/// </summary>
		public static void Clear() {
			objects.Clear();
			pending.Clear();
			awoken.Clear();
			started.Clear();
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float rate) {
			pending.Add((clock + delay, order++, target, method, rate));
		}

		internal static void Cancel(MonoBehaviour target, string method) {
			pending.RemoveAll(p => p.target == target && p.method == method);
		}

		/// <summary>
		/// Wakes and starts what is new, runs what is due now, then lets the clock run on frame by
		/// frame: Update on each enabled behaviour, then every Invoke that falls due.
		/// </summary>
		public static void Run(float seconds) {
			double end = clock + seconds;
			Wake();
			RunDue();
			while (clock < end - 1e-6) {
				Time.deltaTime = (float)Math.Min(frame, end - clock);
				clock += Time.deltaTime;
				Wake();
				foreach (var behaviour in Live().Where(b => b.enabled && started.Contains(b))) {
					Call(behaviour, "Update");
				}
				RunDue();
			}
		}

		static IEnumerable<MonoBehaviour> Live() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Wake() {
			foreach (var behaviour in Live().Where(awoken.Add)) {
				Call(behaviour, "Awake");
			}
			foreach (var behaviour in Live().Where(b => b.enabled && started.Add(b))) {
				Call(behaviour, "Start");
			}
		}

		static void RunDue() {
			while (pending.Count > 0) {
				var next = pending.OrderBy(p => p.due).ThenBy(p => p.order).First();
				if (next.due > clock + 1e-6) {
					return;
				}
				pending.Remove(next);
				if (next.rate > 0) {
					pending.Add((next.due + next.rate, order++, next.target, next.method, next.rate));
				}
				Call(next.target, next.method);
			}
		}

		/// <summary>
		/// Calls a method by name, private ones too; false when the target has none. What the script
		/// throws is logged, as Unity's console does, and the run goes on.
		/// </summary>
		public static bool Call(object target, string method, params object[] args) {
			var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, args.Select(a => a.GetType()).ToArray(), null);
			if (found == null) {
				return false;
			}
			try {
				found.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine("Exception in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
			return true;
		}
	}

	public class GameObject {

		public string name;
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Like Unity's, it finds only active objects.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method on each of the object's behaviours; false when none has it.
		/// </summary>
		public bool SendMessage(string method, params object[] args) {
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>()) {
				received |= Engine.Call(behaviour, method, args);
			}
			return received;
		}
	}

	public class Component {

		public GameObject gameObject;

		public string name => gameObject.name;

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour: Component {
		public bool enabled = true;
	}

	public class MonoBehaviour: Behaviour {

		public void Invoke(string method, float delay) {
			Engine.Schedule(this, method, delay, 0);
		}

		public void InvokeRepeating(string method, float delay, float rate) {
			Engine.Schedule(this, method, delay, rate);
		}

		public void CancelInvoke(string method) {
			Engine.Cancel(this, method);
		}
	}
}

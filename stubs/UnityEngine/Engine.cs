// Stand-in for the Unity engine's player loop: lifecycle messages, the frame loop, coroutines and scene builds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal int resumeFrame;
		internal float resumeTime;
		internal bool done;
	}

	public static class Engine
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		private static List<GameObject> recorder;
		private static int building;

		internal static event Action BeforeFrame;

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		// Runs a scene builder: the components it adds get Awake once it has set their fields.
		public static List<GameObject> Build(Action builder)
		{
			List<GameObject> outer = recorder;
			List<GameObject> built = new List<GameObject>();
			recorder = built;
			building++;
			try {
				builder();
			} finally {
				building--;
				recorder = outer;
				if (outer != null) {
					outer.AddRange(built);
				}
			}
			if (building == 0) {
				AwakePending();
			}
			return built;
		}

		public static void Step(float seconds)
		{
			if (BeforeFrame != null) {
				BeforeFrame();
			}
			AwakePending();

			Time.frameCount++;
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
				if (!behaviour.started && IsRunning(behaviour)) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
				if (behaviour.started && IsRunning(behaviour)) {
					// FixedUpdate runs once per step, right before Update, and LateUpdate is never
					// sent; Unity runs FixedUpdate on its own fixed timestep, zero or more times a
					// frame, and sends LateUpdate after Update.
					Send(behaviour, "FixedUpdate");
					Send(behaviour, "Update");
				}
			}
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (!coroutine.done && Time.frameCount >= coroutine.resumeFrame && Time.time >= coroutine.resumeTime) {
					Advance(coroutine);
				}
			}
			coroutines.RemoveAll(c => c.done);
		}

		public static void RunFor(float seconds, float step = 1.0f / 30.0f)
		{
			for (float elapsed = 0; elapsed < seconds; elapsed += step) {
				Step(step);
			}
		}

		public static void Reset()
		{
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject.transform.parent == null) {
					Destroy(gameObject);
				}
			}
			objects.Clear();
			pending.Clear();
			behaviours.Clear();
			coroutines.Clear();
			Time.time = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Application.QuitRequested = false;
			SceneManagement.SceneManager.Reset();
		}

		internal static void Register(GameObject gameObject)
		{
			objects.Add(gameObject);
			if (recorder != null) {
				recorder.Add(gameObject);
			}
		}

		internal static void Added(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				// Awake waits in the pending list until the build ends, the object is activated or
				// the next step begins; Unity sends it inside AddComponent when the object is
				// active.
				pending.Add(behaviour);
			}
		}

		internal static void AwakeActivated(GameObject gameObject)
		{
			if (building == 0 && gameObject.activeInHierarchy) {
				foreach (MonoBehaviour behaviour in pending.ToArray()) {
					if (IsUnder(behaviour.transform, gameObject.transform)) {
						AwakeOne(behaviour);
					}
				}
			}
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject gameObject in objects) {
				if (gameObject.name == name && gameObject.activeInHierarchy) {
					return gameObject;
				}
			}
			return null;
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed) {
				return;
			}
			GameObject gameObject = obj as GameObject;
			if (gameObject == null) {
				DestroyComponent((Component)obj);
				return;
			}
			gameObject.destroyed = true;
			Transform transform = gameObject.transform;
			while (transform.childCount > 0) {
				Transform child = transform.GetChild(transform.childCount - 1);
				Destroy(child.gameObject);
				child.SetParent(null);
			}
			foreach (Component component in gameObject.components.ToArray()) {
				DestroyComponent(component);
			}
			transform.SetParent(null);
			objects.Remove(gameObject);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine();
			coroutine.owner = owner;
			coroutine.stack.Push(routine);
			coroutines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		private static void DestroyComponent(Component component)
		{
			if (component.destroyed) {
				return;
			}
			component.destroyed = true;
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				pending.Remove(behaviour);
				if (behaviours.Remove(behaviour)) {
					// OnDisable is not sent before it, as Unity does for an enabled behaviour.
					Send(behaviour, "OnDestroy");
				}
				foreach (Coroutine coroutine in coroutines) {
					if (coroutine.owner == behaviour) {
						coroutine.done = true;
					}
				}
			}
		}

		private static void AwakePending()
		{
			foreach (MonoBehaviour behaviour in pending.ToArray()) {
				if (behaviour.gameObject.activeInHierarchy) {
					AwakeOne(behaviour);
				}
			}
		}

		private static void AwakeOne(MonoBehaviour behaviour)
		{
			if (!pending.Remove(behaviour) || behaviour.destroyed) {
				return;
			}
			behaviours.Add(behaviour);
			behaviour.awoken = true;
			Send(behaviour, "Awake");
		}

		private static bool IsRunning(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		private static bool IsUnder(Transform transform, Transform root)
		{
			for (; transform != null; transform = transform.parent) {
				if (transform == root) {
					return true;
				}
			}
			return false;
		}

		private static void Advance(Coroutine coroutine)
		{
			try {
				while (coroutine.stack.Count > 0) {
					IEnumerator top = coroutine.stack.Peek();
					if (!top.MoveNext()) {
						coroutine.stack.Pop();
						continue;
					}
					object yielded = top.Current;
					IEnumerator nested = yielded as IEnumerator;
					if (nested != null) {
						coroutine.stack.Push(nested);
						continue;
					}
					// Anything else yielded, such as a Coroutine, only waits one frame here, while
					// Unity would wait for that coroutine to finish.
					WaitForSeconds wait = yielded as WaitForSeconds;
					coroutine.resumeTime = wait != null ? Time.time + wait.seconds : 0;
					coroutine.resumeFrame = Time.frameCount + 1;
					return;
				}
			} catch (Exception exception) {
				Debug.LogError(exception);
			}
			coroutine.done = true;
		}

		// An exception is logged and the frame goes on, as in the engine.
		private static void Send(MonoBehaviour behaviour, string message)
		{
			Type type = behaviour.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method)) {
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[key] = method;
			}
			if (method == null) {
				return;
			}
			try {
				method.Invoke(behaviour, null);
			} catch (TargetInvocationException exception) {
				Debug.LogError(exception.InnerException);
			}
		}
	}
}

// Stand-in for the Unity engine's objects and components: GameObjects holding components in a transform hierarchy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// == is not overloaded here, so a destroyed object still differs from null; in Unity it
	/// compares equal to null.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		// Destroy is already immediate here.
		public static void DestroyImmediate(Object obj)
		{
			Engine.Destroy(obj);
		}

		// A copy of the object, its children and their components' fields; references inside the copied hierarchy point into the copy.
		public static GameObject Instantiate(GameObject original)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			// The root copy keeps the original's name, where Unity appends "(Clone)".
			return Engine.Build(() => {
				CopyHierarchy(original, copies);
				foreach (KeyValuePair<Object, Object> pair in copies) {
					Component component = pair.Key as Component;
					if (component != null && !(component is Transform)) {
						CopyFields(component, (Component)pair.Value, copies);
					}
				}
			})[0];
		}

		private static GameObject CopyHierarchy(GameObject original, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components) {
				if (!(component is Transform) && !component.destroyed) {
					copies[component] = copy.AddComponent(component.GetType());
				}
			}
			for (int i = 0; i < original.transform.childCount; ++i) {
				CopyHierarchy(original.transform.GetChild(i).gameObject, copies).transform.SetParent(copy.transform);
			}
			return copy;
		}

		private static void CopyFields(Component original, Component copy, Dictionary<Object, Object> copies)
		{
			for (Type type = original.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType) {
				// Every writable instance field is copied, private and unserialized ones included,
				// and lists or arrays are shared rather than cloned; Unity copies only serialized
				// fields and gives the copy its own lists.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (field.IsInitOnly) {
						continue;
					}
					object value = field.GetValue(original);
					Object reference = value as Object;
					Object mapped;
					if (reference != null && copies.TryGetValue(reference, out mapped)) {
						value = mapped;
					}
					field.SetValue(copy, value);
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform here; in Unity a new GameObject has a plain
			// Transform.
			transform = new RectTransform();
			Attach(transform);
			Engine.Register(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// No OnEnable or OnDisable is sent here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value) {
				Engine.AwakeActivated(this);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// The components that the type requires come first, when the object lacks them.
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (!components.Exists(c => !c.destroyed && required.type.IsInstanceOfType(c))) {
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			Engine.Added(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components) {
				if (!component.destroyed && component is T) {
					return component as T;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; ++i) {
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		/// <summary>
		/// The positions are independent values here and do not follow the parent, unlike Unity's,
		/// which are linked through the hierarchy.
		/// </summary>
		public Vector3 position { get; set; }

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Quaternion rotation { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// Its place among its parent's children.
		public void SetSiblingIndex(int index)
		{
			parentTransform.children.Remove(this);
			parentTransform.children.Insert(index, this);
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			SetParent(newParent);
		}

		public void SetParent(Transform newParent)
		{
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
			}
		}
	}

	public class RectTransform : Transform
	{
		public enum Axis
		{
			Horizontal,
			Vertical
		}

		public Vector2 sizeDelta { get; set; }

		public Vector3 anchoredPosition3D { get; set; }

		public Rect rect
		{
			get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); }
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// By name: the behaviour's own method that makes the routine.
		public Coroutine StartCoroutine(string methodName)
		{
			System.Reflection.MethodInfo method = null;
			for (System.Type type = GetType(); method == null && type != null; type = type.BaseType) {
				method = type.GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			}
			return StartCoroutine((System.Collections.IEnumerator)method.Invoke(this, null));
		}

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}
}

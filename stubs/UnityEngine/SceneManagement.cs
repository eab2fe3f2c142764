// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): scenes are builders that the host program registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		private static readonly Dictionary<string, List<GameObject>> loaded = new Dictionary<string, List<GameObject>>();
		private static readonly List<string> queued = new List<string>();

		static SceneManager()
		{
			Engine.BeforeFrame += LoadQueued;
		}

		public static void Register(string sceneName, Action builder)
		{
			builders[sceneName] = builder;
		}

		public static bool IsLoaded(string sceneName)
		{
			return loaded.ContainsKey(sceneName);
		}

		// Loads at the start of the next frame, as the engine does.
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			if (!builders.ContainsKey(sceneName)) {
				Debug.LogError("Scene '" + sceneName + "' is not registered");
				return;
			}
			// The mode is ignored here, so a Single load keeps scenes that are already loaded,
			// unlike Unity, which unloads them first.
			queued.Add(sceneName);
		}

		public static bool UnloadScene(string sceneName)
		{
			if (queued.Remove(sceneName)) {
				return true;
			}
			List<GameObject> objects;
			if (!loaded.TryGetValue(sceneName, out objects)) {
				return false;
			}
			loaded.Remove(sceneName);
			foreach (GameObject gameObject in objects) {
				Object.Destroy(gameObject);
			}
			return true;
		}

		internal static void Reset()
		{
			loaded.Clear();
			queued.Clear();
		}

		private static void LoadQueued()
		{
			foreach (string sceneName in queued.ToArray()) {
				queued.Remove(sceneName);
				List<GameObject> objects = Engine.Build(builders[sceneName]);
				List<GameObject> existing;
				if (loaded.TryGetValue(sceneName, out existing)) {
					existing.AddRange(objects);
				} else {
					loaded[sceneName] = objects;
				}
			}
		}
	}
}

using System.Collections.Generic;

using UnityEngine;

// Hands out copies of its prefabs by name, reusing a copy that has been hidden.
public class PrefabManager : MonoBehaviour
{
	[SerializeField]
	private GameObject[] prefabs;

	private readonly List<GameObject> instances = new List<GameObject>();

	public GameObject Request(string prefabName)
	{
		foreach(GameObject instance in instances) {
			if(instance.name == prefabName && !instance.activeSelf) {
				instance.Activate();
				return instance;
			}
		}

		GameObject prefab = System.Array.Find(prefabs, candidate => candidate.name == prefabName);
		Assertion.Assert(prefab != null, "No prefab " + prefabName);
		GameObject copy = Object.Instantiate(prefab);
		copy.Activate();
		instances.Add(copy);
		return copy;
	}
}

using UnityEngine;

// Makes views from its prefabs, each named after its view.
public class InstancePoolViewResolver : MonoBehaviour, IViewResolver
{
	[SerializeField]
	private ViewBase[] prefabs;

	public ViewBase Resolve(string viewName)
	{
		ViewBase prefab = System.Array.Find(prefabs, candidate => candidate.name == viewName);
		Assertion.Assert(prefab != null, "No view prefab " + viewName);
		GameObject copy = Object.Instantiate(prefab.gameObject);
		copy.Activate();
		return copy.GetComponent<ViewBase>();
	}
}

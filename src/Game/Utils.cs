using UnityEngine;

namespace Game
{
	public static class Utils
	{
		public static T GetRequiredComponent<T>(string gameObjectName) where T : Component
		{
			GameObject gameObject = GameObject.Find(gameObjectName);
			Assertion.AssertNotNull(gameObject);
			T component = gameObject == null ? null : gameObject.GetComponent<T>();
			Assertion.AssertNotNull(component);
			return component;
		}
	}
}

/*
 * Shorthands for SetActive and for setting only the x component of a transform's local scale.
 */
using UnityEngine;

public static class GameObjectExtensions
{
	public static void Activate(this GameObject gameObject)
	{
		gameObject.SetActive(true);
	}

	public static void Deactivate(this GameObject gameObject)
	{
		gameObject.SetActive(false);
	}

	public static void SetXScale(this Transform transform, float x)
	{
		// localScale returns a struct copy, so it is changed and then assigned back.
		Vector3 scale = transform.localScale;
		scale.x = x;
		transform.localScale = scale;
	}
}

// Stand-in for 2D Toolkit (tk2d): the platform setting, and sprites and animators that hold their values.
using UnityEngine;

public static class tk2dSystem
{
	public static string CurrentPlatform { get; set; }
}

public class tk2dSprite : MonoBehaviour
{
	public Color color { get; set; } = Color.white;

	public Vector3 scale { get; set; } = Vector3.one;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
}

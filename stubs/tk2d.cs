// Stand-in for 2D Toolkit (tk2d): the platform setting the game chooses at start.
public static class tk2dSystem
{
	public static string CurrentPlatform { get; set; }
}

/*
 * Two alignment enums, three values each: left/center/right and top/middle/bottom.
 */
namespace Game
{
	public enum HorizontalAnchor
	{
		Left,
		Center,
		Right
	}

	public enum VerticalAnchor
	{
		Top,
		Middle,
		Bottom
	}
}

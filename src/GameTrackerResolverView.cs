/// <summary>
/// Adds no members; all behaviour comes from GameTrackerResolverViewViewBase.
/// </summary>
public class GameTrackerResolverView : GameTrackerResolverViewViewBase {}

/// <summary>
/// Adds nothing to its base class; the body is empty.
/// </summary>
public class DistrictsManagerResolverView : DistrictsManagerResolverViewViewBase {}

/*
 * An empty subclass that takes all its behavior from ModelCenterResolverViewBase.
 */
using Common;

public class ModelCenterResolver : ModelCenterResolverViewBase {}

/*
 * An empty subclass that takes all its behavior from ModelCenterViewViewBase.
 */
using Common;

public class ModelCenterView : ModelCenterViewViewBase {}

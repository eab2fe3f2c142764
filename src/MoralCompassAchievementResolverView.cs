/*
 * An empty subclass that takes all its behavior from MoralCompassAchievementResolverViewViewBase.
 */
using Common;

public class MoralCompassAchievementResolverView : MoralCompassAchievementResolverViewViewBase {}

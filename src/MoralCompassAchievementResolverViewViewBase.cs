/// <summary>
/// Gets its view model from the container's achievement center controller.
/// </summary>
public class MoralCompassAchievementResolverViewViewBase : AchievementCenterViewBase
{
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<AchievementCenterController>());
	}
}

// View class for 'AchievementCenter': told of each achievement added to the center and removed from it.
public class SteamAchievementCenterViewViewBase : AchievementCenterViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<AchievementCenterController>());
    }

    public virtual void AchievementsAdded(AchievementViewModel item)
    {
    }

    public virtual void AchievementsRemoved(AchievementViewModel item)
    {
    }

    public override void Bind()
    {
        base.Bind();
        ViewBindings.BindCollection(this, AchievementCenter._AchievementsProperty, AchievementsAdded, AchievementsRemoved);
    }
}

/// <summary>
/// Creates an empty AchievementCenterViewModel bound to this controller and hands Initialize's view
/// model, cast to that type, to the abstract InitializeAchievementCenter; PrepareAchievements does
/// nothing unless overridden.
/// </summary>
public abstract class AchievementCenterControllerBase : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new AchievementCenterViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeAchievementCenter((AchievementCenterViewModel)viewModel);
    }

    public abstract void InitializeAchievementCenter(AchievementCenterViewModel achievementCenter);

    public virtual void PrepareAchievements(AchievementCenterViewModel achievementCenter, string arg)
    {
    }
    #endregion
}

/// <summary>
/// Creates empty AchievementNotificationViewModel instances and casts each view model before
/// handing it to the subclass's InitializeAchievementNotification, so any other view model type
/// throws.
/// </summary>
public abstract class AchievementNotificationControllerBase : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new AchievementNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeAchievementNotification((AchievementNotificationViewModel)viewModel);
    }

    public abstract void InitializeAchievementNotification(AchievementNotificationViewModel achievementNotification);
    #endregion
}

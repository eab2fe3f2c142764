/// <summary>
/// Creates empty AchievementViewModel instances and casts each view model before handing it to the
/// subclass's InitializeAchievement. CreateAchievement resolves the AchievementController from
/// GameManager.Container and casts what its Create returns.
/// </summary>
public abstract class AchievementControllerBase : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new AchievementViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeAchievement((AchievementViewModel)viewModel);
    }

    public abstract void InitializeAchievement(AchievementViewModel achievement);

    public static AchievementViewModel CreateAchievement()
    {
        return (AchievementViewModel)GameManager.Container.Resolve<AchievementController>().Create();
    }
    #endregion
}

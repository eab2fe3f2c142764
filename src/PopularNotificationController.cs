/// <summary>
/// Creates empty PopularNotificationViewModel instances; Initialize leaves a given view model
/// unchanged.
/// </summary>
public class PopularNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PopularNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

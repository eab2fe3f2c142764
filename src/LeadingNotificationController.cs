/// <summary>
/// Creates empty leading notification models and does nothing when initializing one.
/// </summary>
public class LeadingNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new LeadingNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

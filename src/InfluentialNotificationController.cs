/// <summary>
/// Creates empty influential notification models and does no setup when initializing one.
/// </summary>
public class InfluentialNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new InfluentialNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

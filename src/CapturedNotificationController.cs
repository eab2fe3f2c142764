/// <summary>
/// Makes empty CapturedNotificationViewModels and adds no setup when initializing one.
/// </summary>
public class CapturedNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new CapturedNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

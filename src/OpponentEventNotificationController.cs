/// <summary>
/// Makes blank opponent event notification view models and needs no setup when one is initialized.
/// </summary>
public class OpponentEventNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new OpponentEventNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

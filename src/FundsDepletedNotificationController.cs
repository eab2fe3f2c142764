/// <summary>
/// Creates the funds-depleted notification view-model, passing false so its base does not
/// initialize it.
/// </summary>
public class FundsDepletedNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new FundsDepletedNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

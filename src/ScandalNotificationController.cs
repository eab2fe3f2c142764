/// <summary>
/// Creates empty ScandalNotificationViewModel instances; its Initialize does nothing.
/// </summary>
public class ScandalNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ScandalNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

/// <summary>
/// Creates empty ScandalRelationshipNotificationViewModel instances; its Initialize does nothing.
/// </summary>
public class ScandalRelationshipNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ScandalRelationshipNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

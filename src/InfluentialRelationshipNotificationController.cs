/// <summary>
/// Creates empty relationship notification models; initializing one leaves it as it is.
/// </summary>
public class InfluentialRelationshipNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new InfluentialRelationshipNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

/// <summary>
/// Creates relationship entry view models for lost support notifications with initialize set to
/// false, and adds no further initialization.
/// </summary>
public class LostSupportRelationshipNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new LostSupportRelationshipNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

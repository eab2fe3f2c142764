/// <summary>
/// Makes empty CapturedRelationshipNotificationViewModels; initializing one adds nothing.
/// </summary>
public class CapturedRelationshipNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new CapturedRelationshipNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

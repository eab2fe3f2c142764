/// <summary>
/// Creates empty PopularRelationshipNotificationViewModel instances; its Initialize leaves a given
/// view model unchanged.
/// </summary>
public class PopularRelationshipNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PopularRelationshipNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

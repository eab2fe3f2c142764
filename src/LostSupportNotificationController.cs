/// <summary>
/// Creates lost support notification view models with initialize set to false, and adds no
/// initialization of its own.
/// </summary>
public class LostSupportNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new LostSupportNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

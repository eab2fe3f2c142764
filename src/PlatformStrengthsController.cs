/// <summary>
/// Creates empty PlatformStrengthsViewModel instances; Initialize leaves a given view model
/// unchanged.
/// </summary>
public class PlatformStrengthsController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PlatformStrengthsViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

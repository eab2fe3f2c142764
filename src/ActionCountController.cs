/// <summary>
/// Creates empty ActionCountViewModel instances; Initialize leaves each view model unchanged.
/// </summary>
public class ActionCountController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ActionCountViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

/// <summary>
/// Creates empty PropertyViewModel instances; Initialize leaves a given view model unchanged.
/// </summary>
public class PropertyController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PropertyViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

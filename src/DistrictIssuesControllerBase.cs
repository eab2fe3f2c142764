/// <summary>
/// Abstract controller whose empty model is a DistrictIssuesViewModel created with initialize
/// false; Initialize does nothing.
/// </summary>
public abstract class DistrictIssuesControllerBase : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictIssuesViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

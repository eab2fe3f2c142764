/// <summary>
/// Controller whose empty model is a DistrictIssuePlatformStrengthViewModel created with initialize
/// false; its Initialize does nothing.
/// </summary>
public class DistrictIssuePlatformStrengthController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictIssuePlatformStrengthViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

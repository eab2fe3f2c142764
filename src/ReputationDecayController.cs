/// <summary>
/// Only creates empty decay item view models for the decay manager; it adds no behaviour of its
/// own.
/// </summary>
public class ReputationDecayController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ReputationDecayViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}

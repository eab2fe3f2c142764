/// <summary>
/// Creates penalty view models. Dismiss removes a penalty from its ParentDistrict's penalties, so
/// ParentDistrict must be set first.
/// </summary>
public class PenaltyController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PenaltyViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Dismiss(PenaltyViewModel penalty)
    {
        penalty.ParentDistrict.Penalties.Remove(penalty);
    }
    #endregion
}

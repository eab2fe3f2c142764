public class DistrictController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Prepare(DistrictViewModel district)
    {
    }

    public virtual void ResetOnEndTurn(DistrictViewModel district, CandidateViewModel candidate)
    {
    }

    public virtual void Clear(DistrictViewModel district)
    {
    }

    public virtual void ProcessAcquisition(DistrictViewModel district, string arg)
    {
    }

    public virtual void ProcessFullyOwnedAcquisition(DistrictViewModel district, string arg)
    {
    }
    #endregion
}

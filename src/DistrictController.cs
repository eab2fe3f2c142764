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

    // A blockade runs down on its candidate's turns and lifts when they are over.
    public virtual void ResetOnEndTurn(DistrictViewModel district, CandidateViewModel candidate)
    {
        if (district.IsBlockadedBy(candidate.Identifier))
        {
            district.BlockedCount = district.BlockedCount - 1;
            if (district.BlockedCount <= 0)
            {
                district.Blocked = false;
                district.BlockedBy = null;
            }
        }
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

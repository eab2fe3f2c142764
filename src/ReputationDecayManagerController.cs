/// <summary>
/// Applies the weekly reputation decay on the current map and records each loss as a decay item.
/// ApplyReputationDecay walks every current district and every candidate. It skips a candidate that
/// has staff in the district or nothing to lose there, otherwise lowers the reputation through its
/// Decrease command and appends an item naming district, amount and candidate. Items pile up across
/// calls until ClearDecayItems empties the list.
/// </summary>
public class ReputationDecayManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ReputationDecayManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void AddDecayItem(ReputationDecayManagerViewModel reputationDecayManager, ReputationDecayViewModel arg)
    {
        reputationDecayManager.DecayItems.Add(arg);
    }

    public virtual void ClearDecayItems(ReputationDecayManagerViewModel reputationDecayManager)
    {
        reputationDecayManager.DecayItems.Clear();
    }

    // At the week's end a candidate with no staff member in a district loses a share of its voters there to the undecided.
    public virtual void ApplyReputationDecay(ReputationDecayManagerViewModel reputationDecayManager)
    {
        ReputationDecayController controller = GameManager.Container.Resolve<ReputationDecayController>();
        ModelCenterViewModel modelCenter = reputationDecayManager.ModelCenter;
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates)
            {
                ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
                // Integer division: 10% of 95 is 9, and any reputation under 10 gives 0, so it is
                // left as it is.
                int decay = reputation.Value * DECAY_PERCENT / 100;
                if (decay <= 0 || HasStaffIn(candidate, district))
                {
                    continue;
                }
                // Decrease takes the full Increase path, so district signals and acquisition
                // processing run for every loss.
                ExecuteCommand(reputation.Decrease, decay);
                // The item is created only after the decrease, and only for a real loss, so
                // DecayAmount is always positive.
                ReputationDecayViewModel item = (ReputationDecayViewModel)controller.Create();
                item.District = district;
                item.DecayAmount = decay;
                item.CandidateId = candidate.Identifier;
                ExecuteCommand(reputationDecayManager.AddDecayItem, item);
            }
        }
    }

    /// <summary>
    /// A single staff member whose CurrentDistrict matches the district's identifier is enough to
    /// spare the candidate.
    /// </summary>
    private static bool HasStaffIn(CandidateViewModel candidate, DistrictViewModel district)
    {
        foreach (StaffViewModel staff in candidate.StaffList)
        {
            if (staff.CurrentDistrict == district.Identifier)
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region Constants

    /// <summary>
    /// Share, in percent, of a reputation lost when the candidate has no staff in the district.
    /// </summary>
    private const int DECAY_PERCENT = 10;
    #endregion
}

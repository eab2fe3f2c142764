/// <summary>
/// Runs the expel action. SetDistrict fixes the view-model's budget at the constant price, and
/// Clear puts the budget back to 0 and drops the target. DoExpel charges the acting candidate,
/// moves the target staff member at once, commits the acting candidate's own scandal in the
/// district by chance, and then consumes the acting staff member's action.
/// </summary>
public class ExpelController : StaffActionController
{

    #region Methods
    
    /// <summary>
    /// The false tells the view-model's base not to initialize it.
    /// </summary>
    public override ViewModel CreateEmpty()
    {
        return new ExpelViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        // The base call goes first, so the price always overwrites whatever the base leaves in
        // Budget.
        base.SetDistrict(staffAction, district);
        ((ExpelViewModel)staffAction).Budget = PRICE;
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        ExpelViewModel expel = (ExpelViewModel)staffAction;
        expel.Budget = 0;
        expel.TargetStaff = null;
    }

    public virtual void SetTargetStaff(ExpelViewModel expel, StaffViewModel arg)
    {
        expel.TargetStaff = arg;
    }

    // The target is sent home to its candidate's starting district, or out to the first neighbour when expelled from there.
    public virtual void DoExpel(ExpelViewModel expel)
    {
        CandidateViewModel candidate = expel.Staff.ParentCandidate;
        // The charge is the budget SetDistrict set, 2000 unless something else changed it.
        candidate.Withdraw(expel.Budget);
        string home = expel.TargetStaff.ParentCandidate.StartingDistrict;
        ExecuteCommand(expel.TargetStaff.MoveInstantly, home == expel.District.Identifier ? expel.District.Neighbors[0] : home);
        // The scandal looked up is the acting candidate's, so expelling puts the expeller at risk.
        ExecuteCommand(expel.District.FindScandal(candidate.Identifier).CommitScandalWithChance);
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, expel.Staff);
    }
    #endregion

    #region Constants

    private const int PRICE = 2000;
    #endregion
}
